using UnityEngine;
using UnityEngine.UI;

public class hostCodeJoinGameSet : MonoBehaviour {

	public Text TextComponent;
	public static string connectToThisHostCodeIp;

	// Update is called once per frame
	void LateUpdate () {
		// Copied every frame after Update, so the static always holds the latest typed code.
		connectToThisHostCodeIp = TextComponent.text;

	}
}
