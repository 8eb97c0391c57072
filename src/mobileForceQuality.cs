/*
 * Survives scene loads, records the frame rate of the latest frame, and drops to quality level 0
 * when a ForceLowQuality message finds it below ThresholdFPS.
 */
using UnityEngine;

public class mobileForceQuality : MonoBehaviour {

	float FPS;
	public static float CurrentFPS;
	public float ThresholdFPS;

	void Start ()
	{
		print("Quality Setting == " + QualitySettings.GetQualityLevel());
		DontDestroyOnLoad(this.gameObject);
	}

	void Update ()
	{
		// A 0.05 s frame gives 20 FPS.
		FPS = (1.0F / Time.deltaTime);
	}
	
	void ForceLowQuality ()
	{
		CurrentFPS = FPS;
		if (CurrentFPS < ThresholdFPS)
		{
			QualitySettings.SetQualityLevel(0, false);
		}

	}
}
