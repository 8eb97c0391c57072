/*
 * Spawns the menu background only when no main_menu_image clone exists, which stops duplicates
 * only if the prefab is named main_menu_image.
 */
using UnityEngine;

public class main_menu_load_background : MonoBehaviour {

	public GameObject BackgroundObject;
	// Use this for initialization
	void Start () {
		if (GameObject.Find("main_menu_image(Clone)") == null)
		{
			Instantiate(BackgroundObject);
		}
	}
}
