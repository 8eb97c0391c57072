/*
 * Toggles DisableObject each time ButtonDisableGui is released.
 */
using UnityEngine;

public class gui_disable_controls : MonoBehaviour {

	public static bool GuiDisableControls;
	public KeyCode ButtonDisableGui;
	public GameObject DisableObject;

	void Update ()
	{
		// The test uses activeInHierarchy, so an object hidden by an inactive parent gets switched
		// on, not off.
		if (Input.GetKeyUp(ButtonDisableGui) && DisableObject.activeInHierarchy == true)
		{
			DisableObject.SetActive (false);
		}

		else if (Input.GetKeyUp(ButtonDisableGui) && DisableObject.activeInHierarchy == false)
		{
			DisableObject.SetActive (true);
		}
	}
}
