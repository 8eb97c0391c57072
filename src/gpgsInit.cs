/*
 * Makes Google Play Games the Social platform and signs the user in, ignoring whether that
 * succeeds.
 */
using UnityEngine;
using GooglePlayGames;


public class gpgsInit : MonoBehaviour {

	void Start () {
		PlayGamesPlatform.Activate();
		Social.localUser.Authenticate((bool success) => {
		});
	}
}
