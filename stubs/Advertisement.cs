// Stand-in for the ad service (UnityEngine.Advertisements); not rebuilt. It records the game id it was
// initialised with, is ready once that id isn't empty, and prints that an ad was shown.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static string gameId;

		public static void Initialize(string appId)
		{
			gameId = appId;
		}

		public static bool IsReady()
		{
			return !string.IsNullOrEmpty(gameId);
		}

		public static void Show()
		{
			Debug.Log("Advertisement shown");
		}
	}
}
