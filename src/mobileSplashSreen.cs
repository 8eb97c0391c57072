/*
 * Sets quality level 1, shows the loading UI at three quarters of WaitSeconds, about 0.76 s by
 * default, and loads scene index 1 at WaitSeconds.
 */
using UnityEngine;

public class mobileSplashSreen : MonoBehaviour {

	public GameObject LoadingUI;
	public float WaitSeconds = 1.01F;

	void Awake ()
	{
		InvokeRepeating("LoadMainMenu", WaitSeconds, 9.00F);
		InvokeRepeating("EnableLoadingUI", WaitSeconds*0.75F, 9.00F);
	}

	void Start ()
	{
		QualitySettings.SetQualityLevel(1, true);
	}

	void EnableLoadingUI ()
	{
		LoadingUI.SetActive(true);
	}
	void LoadMainMenu ()
	{
		Application.LoadLevel(1);
	}
}
