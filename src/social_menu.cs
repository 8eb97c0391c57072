/*
 * Gives UI buttons two methods that open the game's social pages through Application.OpenURL.
 */
using UnityEngine;

public class social_menu : MonoBehaviour {

	public void OpenFacebook()
	{
		Application.OpenURL ("https://www.facebook.com/example-game-page/");
	}

	public void OpenTwitter()
	{
		Application.OpenURL ("https://twitter.com/example_game");
	}
}
