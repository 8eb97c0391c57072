/*
 * Slides this object left by ScrollSpeed each frame until its local x reaches 0, or slightly past
 * it.
 */
using UnityEngine;

public class main_menu_buttons : MonoBehaviour {

	public float ScrollSpeed;

	void Update ()
	{
		if (gameObject.transform.localPosition.x > 0.00F)
		{
			gameObject.transform.position -= new Vector3(ScrollSpeed, 0.00F, 0.00F);
		}
	}
}
