/*
 * Spawns the versus camera on start and, on destroy, removes the desktop or mobile loading camera
 * clone, found by name.
 */
using UnityEngine;

public class loading_vs_camera : MonoBehaviour {

	public GameObject VsCameraPrefab;

	void Start ()
	{
		Instantiate(VsCameraPrefab);
	}

	void OnDestroy ()
	{
		if (GameObject.Find("Camera_loading(Clone)"))
		{
			Destroy (GameObject.Find("Camera_loading(Clone)"));
		}

		if (GameObject.Find("Camera_loading_mobile(Clone)"))
		{
			Destroy (GameObject.Find("Camera_loading_mobile(Clone)"));
		}
	}
}
