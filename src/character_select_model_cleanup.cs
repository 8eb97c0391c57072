/*
 * On awake, destroys every child of the main camera, such as the objects character_select_model
 * parents there.
 */
using UnityEngine;

public class character_select_model_cleanup : MonoBehaviour {

	void Awake ()
	{
		foreach (Transform child in GameObject.Find("Main Camera").transform) {
			Destroy(child.gameObject);
		}
	}
}
