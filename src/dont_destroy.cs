/*
 * Keeps this object alive across scene loads from its first Start on.
 */
using UnityEngine;

public class dont_destroy : MonoBehaviour {

	void Start ()
	{
		DontDestroyOnLoad(gameObject);
	}
}
