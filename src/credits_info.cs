/*
 * Sets the CreditUno PlayerPrefs flag to 1 unless IsSleepy is on, and loads scene index 1 when any
 * of three keys is released.
 */
using UnityEngine;

public class credits_info : MonoBehaviour {

	public bool IsSleepy = false;
	public KeyCode LoadMainMenuButton1;
	public KeyCode LoadMainMenuButton2;
	public KeyCode LoadMainMenuButton3;

	void Start ()
	{
		if (IsSleepy)
		{
			PlayerPrefs.GetInt("CreditUno");
			print(PlayerPrefs.GetInt("CreditUno"));
		}

		else
		{
			PlayerPrefs.SetInt("CreditUno", 1);
			print(PlayerPrefs.GetInt("CreditUno"));
		}
	}

	void Update ()
	{
		if (Input.GetKeyUp(LoadMainMenuButton1)||Input.GetKeyUp(LoadMainMenuButton2)||Input.GetKeyUp(LoadMainMenuButton3))
		{
			Application.LoadLevel (1);
		}
	}
}
