/*
 * Sends ForceLowQuality to the object named QualityController on demand, through AutoQuality when
 * AutoSetQuality is on, or once from Update after a short count.
 */
using UnityEngine;

public class mobileForceQualitySend : MonoBehaviour {

	GameObject QualityController;
	public bool AutoSetQuality;
	public bool isTimedQualityCheck;
	public float Timer = 0.01f;

	void Start ()
	{
		QualityController = GameObject.Find("QualityController");
	}

	void AutoQuality ()
	{
		if (AutoSetQuality == true)
		{
			SendQualityMessage();
		}
	}
	
	public void SendQualityMessage ()
	{
		QualityController.SendMessage("ForceLowQuality");
	}

	void Update ()
	{
		if (isTimedQualityCheck == true)
		{
			// Timer grows per frame, not per second: from 0.01 it passes 1.001 on the tenth frame,
			// at 1.01, then the message goes out and this component disables itself.
			Timer += 0.100F;
		}

		if (Timer > 1.001F)
		{
			SendQualityMessage();
			enabled = false;
		}
	}
}
