/*
 * Sets the main camera's position, 60° field of view and 7° pitch once at start, the same pose
 * character_select_model_destroy can enforce.
 */
using UnityEngine;

public class main_menu_camera_position : MonoBehaviour  {

	void Start ()
	{
		GameObject.Find("Main Camera").transform.position =  new Vector3( 0f, 1f, -10f);
		GameObject.Find("Main Camera").GetComponent<Camera>().fieldOfView = 60f;
		GameObject.Find("Main Camera").transform.rotation = Quaternion.Euler( 7f, 0f, 0f);
	}
}
