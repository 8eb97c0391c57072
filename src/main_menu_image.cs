/*
 * Grows the sprite's x and y scale by ScaleSpeed every frame with no limit and keeps its color
 * white at 15% opacity.
 */
using UnityEngine;

public class main_menu_image : MonoBehaviour {

	public float ScaleSpeed;

	// Update is called once per frame
	void Update () {
		Vector3 ScaleNumber = new Vector3(ScaleSpeed, ScaleSpeed, 0f);
		gameObject.transform.localScale += ScaleNumber;
		gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.15f);
	}
}
