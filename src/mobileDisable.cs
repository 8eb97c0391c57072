using UnityEngine;

public class mobileDisable : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Deactivating during Awake on mobile means this object's Start never runs.
		if (persistent_data.publicFlagIsMobile == true)
		{
			gameObject.SetActive(false);
		}
	}
}
