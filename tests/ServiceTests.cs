/*
 * Covers the network host code, start-up flags in persistent_data, the mobile quality drop, Play
 * Games reporting and screenshot capture. Each test plays frames and then inspects static fields,
 * PlayerPrefs, QualitySettings, Social.Active or files written to the temporary working folder.
 * Statics changed only for a test, such as the mobile flag, are put back at its end.
 */
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ServiceTests : SceneTest
{
	[Fact]
	public void HostCodeIsThisMachinesAddressInLettersAndTheTypedCodeIsKept()
	{
		Load<persistent_data>(p => p.checkIpAddress = true);
		// Builds the expected code by mapping each digit d to the letter 'a' + d and each dot to
		// 'x'; for example, "10.0" becomes "baxa".
		string letters = string.Concat(Network.player.ipAddress.Select(c => c == '.' ? 'x' : (char)('a' + c - '0')));
		Make("Code").AddComponent<networkIpCode>();
		Text shown = Make("Display").AddComponent<Text>();
		shown.gameObject.AddComponent<hostCodeDisplay>().TextComponent = shown;
		Text typed = Make("Typed").AddComponent<Text>();
		typed.gameObject.AddComponent<hostCodeJoinGameSet>().TextComponent = typed;
		typed.text = "bcxdef";
		InputField field = Make("Field").AddComponent<InputField>();
		field.text = "bcx";
		clearInputFieldNetwork clear = Make("Clear").AddComponent<clearInputFieldNetwork>();
		clear.InputFieldObject = field.gameObject;
		EngineHost.Play(1);
		Assert.Equal(letters, shown.text);
		// The typed code is copied into the static field that the join step reads.
		Assert.Equal("bcxdef", hostCodeJoinGameSet.connectToThisHostCodeIp);
		clear.ClearInputField();
		// Clearing empties the field and puts focus back on it.
		Assert.Equal("", field.text);
		Assert.True(field.isFocused);
		persistent_data.StringIp = "0123456789.";
		Make("Code").AddComponent<networkIpCode>();
		EngineHost.Play(1);
		// The same digit-to-letter mapping is applied to the stored string itself, with every
		// digit and the dot covered once.
		Assert.Equal("abcdefghijx", persistent_data.StringIp);
	}

	[Fact]
	public void PersistentDataResetsThePurchaseAndOnlineFlagsAndFitsTheIpadCamera()
	{
		PlayerPrefs.SetInt("Iap01", 1);
		(persistent_data.onlinePlayInit, persistent_data.publicFlagIsMobile) = (true, false);
		UFE.config.cameraOptions.maxDistance = 16;
		SystemInfo.deviceModel = "Desktop";
		Load<persistent_data>(p => p.isMobile = false);
		EngineHost.Play(1);
		// On a non-mobile, non-iPad device the purchase pref and camera distance stay as they
		// were, while both flags end up false.
		Assert.Equal((1, false, false, 16f), (PlayerPrefs.GetInt("Iap01"), persistent_data.onlinePlayInit, persistent_data.publicFlagIsMobile, UFE.config.cameraOptions.maxDistance));
		SystemInfo.deviceModel = "iPad7,5";
		Load<persistent_data>(p => (p.isMobile, p.debugResetPurchasePrefs) = (true, true));
		EngineHost.Play(1);
		// The debug reset clears the purchase pref, mobile sets the flag, and this iPad model
		// raises maxDistance from 16 to 18.
		Assert.Equal((0, true, 18f), (PlayerPrefs.GetInt("Iap01"), persistent_data.publicFlagIsMobile, UFE.config.cameraOptions.maxDistance));
		// Put back so that later tests start off mobile.
		persistent_data.publicFlagIsMobile = false;
	}

	[Fact]
	public void QualityDropsBelowTheThresholdWhenTheTimerPassesOrOnACall()
	{
		QualitySettings.SetQualityLevel(3, true);
		mobileForceQuality controller = Make("QualityController").AddComponent<mobileForceQuality>();
		controller.ThresholdFPS = 30;
		mobileForceQualitySend send = Make("Send").AddComponent<mobileForceQualitySend>();
		send.isTimedQualityCheck = true;
		mobileForceQuality.CurrentFPS = 0;
		EngineHost.Play(9);
		// The timed check does not measure during the first 9 frames, and on the 10th it records
		// about 60 fps.
		Assert.Equal(0, mobileForceQuality.CurrentFPS);
		EngineHost.Play(1);
		// 60 fps is above the threshold of 30, so quality stays at 3.
		Assert.Equal(3, QualitySettings.GetQualityLevel());
		Assert.Equal(60, mobileForceQuality.CurrentFPS, 1);
		controller.ThresholdFPS = 100;
		EngineHost.Play(1);
		// Raising the threshold alone does not lower quality on the next frame; the explicit
		// SendQualityMessage drops it to 0.
		Assert.Equal(3, QualitySettings.GetQualityLevel());
		send.SendQualityMessage();
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Object.Destroy(controller.gameObject);
	}

	[Fact]
	public void AchievementsAndMatchCountReachPlayGamesOnlyAfterSignIn()
	{
		Social.Active = new SocialPlatform();
		PlayerPrefs.SetInt("prefsMatchesPlayed", 4);
		Make("Early").AddComponent<GameCenterAch1Unlock>();
		EngineHost.Play(1);
		// Reporting before gpgsInit has swapped the social platform is expected to log a failure.
		Assert.Contains("achievement report fail", Output.ToString());
		Make("Init").AddComponent<gpgsInit>();
		EngineHost.Play(1);
		GameObject reports = Make("Reports");
		reports.AddComponent<GameCenterAch2Unlock>();
		reports.AddComponent<GameCenterAch3Unlock>();
		reports.AddComponent<GameCenterAch4Unlock>();
		reports.AddComponent<GameCenterAch5Unlock>();
		reports.AddComponent<gpgsLeaderboardReport>();
		EngineHost.Play(1);
		Assert.IsType<PlayGamesPlatform>(Social.Active);
		Assert.Equal(new[] { 100.0, 100, 100, 100 }, new[] { 2, 3, 4, 5 }.Select(i => Social.Active.scores["exampleach" + i]));
		// Achievements 2 to 5 are reported at 100, and the match count rises from 4 to 5.
		Assert.Equal(5, PlayerPrefs.GetInt("prefsMatchesPlayed"));
		reports.AddComponent<gpgsButtonLeaderboard>().OpenGPGSLeaderboard();
		Assert.Contains("LEADERBOARD_ID_PLACEHOLDER == 5", Output.ToString());
	}

	[Fact]
	public void ScreenshotsAreNamedByFrameOnTheKeyAndEveryFrameOfAMovie()
	{
		screenshot_capture capture = Make("Capture").AddComponent<screenshot_capture>();
		capture.ScreenshotButton = KeyCode.F12;
		EngineHost.Press(KeyCode.F12);
		EngineHost.Play(1);
		// Files are named by the frame number padded to four digits; for example, frame 7 gives
		// ScreenshotFolder/0007 shot.png.
		Assert.True(File.Exists(string.Format("ScreenshotFolder/{0:D4} shot.png", Time.frameCount)));
		Object.Destroy(capture.gameObject);
		Make("Movie").AddComponent<movie_record_screenshots>();
		EngineHost.Play(3);
		Assert.Equal(0.04f, Time.deltaTime);
		// Movie recording fixes deltaTime at 0.04 s and writes a file on each of the last three
		// frames.
		Assert.All(new[] { 0, 1, 2 }, back => Assert.True(File.Exists(string.Format("ScreenshotFolder/{0:D4} shot.png", Time.frameCount - back))));
	}
}
