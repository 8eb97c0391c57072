/*
 * Moves this object under the scene object named Game when it starts.
 */
using UnityEngine;


public class mobileBattleMenuButtonSetParent : MonoBehaviour {

	void Start ()
	{
		transform.parent = GameObject.Find("Game").transform;
	}
}
