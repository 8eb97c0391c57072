using UnityEngine;
using UnityEngine.UI;

public class hostCodeDisplay : MonoBehaviour {

	public Text TextComponent;

	// Use this for initialization
	void Start () {
		// Shows StringIp as it is at Start. It is letter-encoded only if networkIpCode's Start ran
		// first.
		TextComponent.text = persistent_data.StringIp;
	}
}
