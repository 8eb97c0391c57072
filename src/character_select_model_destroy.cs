/*
 * Destroys this object once the main menu or battle screen appears, or, after the stage select
 * screen has been seen, when character select or the mobile main menu comes back; screens are
 * found by their clone names.
 */
using UnityEngine;

public class character_select_model_destroy : MonoBehaviour {

	private bool FromStageSelect = false;
	public bool SetCamera;
	public Vector3 Char2Position;
	public Vector3 Char2Rotation;

	void Update ()
	{
		if (GameObject.Find("gui_MainMenuScreen(Clone)") || GameObject.Find("gui_BattleGUI(Clone)") || GameObject.Find("m_gui_MainMenuScreen(Clone)"))
		{ 
			Destroy(this.gameObject);
		}
		if (GameObject.Find("gui_StageSelectionScreen(Clone)"))
		{ 
			FromStageSelect = true;
		}
		if (FromStageSelect)
		{
			if (GameObject.Find("gui_CharacterSelectionScreen(Clone)") || GameObject.Find("m_gui_MainMenuScreen(Clone)"))
			{ 
				Destroy(this.gameObject);
			}
		}
		// With SetCamera on, the camera pose is forced every frame to the values
		// main_menu_camera_position uses.
		if (SetCamera)
		{
			GameObject.Find("Main Camera").transform.position =  new Vector3( 0f, 1f, -10f);
			GameObject.Find("Main Camera").GetComponent<Camera>().fieldOfView = 60f;
			GameObject.Find("Main Camera").transform.rotation = Quaternion.Euler( 7f, 0f, 0f);
		}
	}
}
