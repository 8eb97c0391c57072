/*
 * Each start adds one to the stored match count, which reads 0 when missing so the first match
 * reports 1, and submits the new total as a leaderboard score.
 */
using UnityEngine;
using GooglePlayGames;

public class gpgsLeaderboardReport : MonoBehaviour {

	void Start ()
	{
		int MatchCount = PlayerPrefs.GetInt("prefsMatchesPlayed");
		PlayerPrefs.SetInt("prefsMatchesPlayed", MatchCount + 1);
		print("Total Matches Played == " + PlayerPrefs.GetInt("prefsMatchesPlayed"));
		Social.ReportScore (PlayerPrefs.GetInt("prefsMatchesPlayed"), "LEADERBOARD_ID_PLACEHOLDER", (bool success) => {
		});
	}
}
