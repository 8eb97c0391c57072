using UnityEngine;
using GooglePlayGames;

public class gpgsButtonLeaderboard : MonoBehaviour {

	public gpgsButtonLeaderboard()
	{
	}

	public void OpenGPGSLeaderboard()
	{
		UnityEngine.Social.ShowLeaderboardUI();
	}
}
