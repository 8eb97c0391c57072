/*
 * Spawns one copy of FadeInPrefab as this object awakes.
 */
using UnityEngine;

public class fade_instantiate : MonoBehaviour {

	public GameObject FadeInPrefab;

	void Awake ()
	{
		Instantiate(FadeInPrefab);
	}
}
