/*
 * On start, marks each player whose life points are above zero as a winner and adds smooth_look to
 * the main camera; on destroy, clears both flags and removes that component.
 */
using UnityEngine;

public class camera_victory : MonoBehaviour {

	public Component CameraComponent;
	public GameObject CameraObject;
	public static bool Player1Winner = false;
	public static bool Player2Winner = false;

	void Start ()
	{
		CameraObject = GameObject.Find("Main Camera");
		if (UFE.config.player1Character.currentLifePoints > 0)
		{ 
			Player1Winner = true;
		}

		if (UFE.config.player2Character.currentLifePoints > 0)
		{ 
			Player2Winner = true;
		}
		CameraObject.AddComponent<smooth_look>();
	}

	void OnDestroy ()
	{
		Player1Winner = false;
		Player2Winner = false;
		Destroy(CameraObject.GetComponent<smooth_look>());
	}
}
