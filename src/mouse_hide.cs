/*
 * Hides the mouse cursor while this component exists and shows it again when it is destroyed.
 */
using UnityEngine;

public class mouse_hide : MonoBehaviour {

	void Start ()
	{
		Cursor.visible = false;

	}

	void OnDestroy ()
	{
		Cursor.visible = true;
	}
}
