/*
 * On awake, moves this object under the object named Game when isMobile is set.
 */
using UnityEngine;

public class mobilePauseScreenSetParent : MonoBehaviour {

	public bool isMobile;

	void Awake ()
	{
		if (isMobile == true)
		{
			transform.parent = GameObject.Find("Game").transform;
		}
	}
}
