// Stand-in for Unity's Social API and the sign-in and scores service behind it (Game Center, or Play Games
// once PlayGamesPlatform.Activate is called); not rebuilt. Scores and achievement progress are kept here,
// by id, for a signed-in user.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
	public class SocialPlatform
	{
		public LocalUser localUser = new LocalUser();
		public Dictionary<string, double> scores = new Dictionary<string, double>();

		internal bool Keep(string id, double value)
		{
			if (localUser.authenticated) scores[id] = value;
			return localUser.authenticated;
		}
	}

	public class LocalUser
	{
		public bool authenticated;

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			callback(true);
		}
	}

	public static class Social
	{
		public static SocialPlatform Active = new SocialPlatform();
		public static LocalUser localUser { get { return Active.localUser; } }

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			callback(Active.Keep(achievementID, progress));
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			callback(Active.Keep(board, score));
		}

		public static void ShowLeaderboardUI()
		{
			foreach (KeyValuePair<string, double> score in Active.scores) Debug.Log(score.Key + " == " + score.Value);
		}
	}
}

namespace GooglePlayGames
{
	public class PlayGamesPlatform : SocialPlatform
	{
		public static void Activate()
		{
			if (!(Social.Active is PlayGamesPlatform)) Social.Active = new PlayGamesPlatform();
		}
	}
}
