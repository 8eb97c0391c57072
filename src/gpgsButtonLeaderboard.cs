/*
 * Opens the leaderboard UI of the active Social platform, which is Google Play Games after
 * gpgsInit runs.
 */
using UnityEngine;
using GooglePlayGames;

public class gpgsButtonLeaderboard : MonoBehaviour {

	public void OpenGPGSLeaderboard()
	{
		UnityEngine.Social.ShowLeaderboardUI();
	}
}
