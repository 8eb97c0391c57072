/*
 * Drives the character select screen's model preview, cleanup, moves list and fighter unlocks,
 * advancing frames with EngineHost.Play on a fresh scene per test. Select and AdButton build the
 * components under test with their fields filled in. Shown and Unlocked read back the state the
 * assertions compare. Static state that the components share is set at the start of each test that
 * depends on it, because it would otherwise carry over from earlier tests:
 * persistent_data.publicFlagIsMobile, persistent_data.AdUnlockTime and the Iap01 pref.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class CharacterSelectTests : SceneTest
{
	/// <summary>
	/// Builds one side's preview: IsPlayer1 and IsPlayer2 are always opposite, the name lives in a
	/// Text on the same object, and the nine models and two children all start active so that any
	/// hiding seen later comes from the component.
	/// </summary>
	static character_select_model Select(string name, bool player1)
	{
		character_select_model select = Make("Select").AddComponent<character_select_model>();
		(select.IsPlayer1, select.IsPlayer2) = (player1, !player1);
		select.NameComponent = select.gameObject.AddComponent<Text>();
		select.NameComponent.text = name;
		// Range(1, 9) yields 1 to 9, so the names run Model01 to Model09 and models[i - 1] holds
		// ModelNi.
		GameObject[] models = Enumerable.Range(1, 9).Select(i => Make("Model0" + i)).ToArray();
		(select.Model01, select.Model02, select.Model03, select.Model04, select.Model05) = (models[0], models[1], models[2], models[3], models[4]);
		(select.Model06, select.Model07, select.Model08, select.Model09) = (models[5], models[6], models[7], models[8]);
		(select.ChildObject1, select.ChildObject2) = (Make("Child1"), Make("Child2"));
		return select;
	}

	/// <summary>
	/// Returns activeSelf for Model01 to Model09 in order, so Model08 sits at index 7.
	/// </summary>
	static bool[] Shown(character_select_model s)
	{
		return new[] { s.Model01, s.Model02, s.Model03, s.Model04, s.Model05, s.Model06, s.Model07, s.Model08, s.Model09 }.Select(m => m.activeSelf).ToArray();
	}

	[Fact]
	public void ModelPreviewShowsTheNamedModelAndPlacesTheChildrenUnderTheCamera()
	{
		GameObject camera = Make("Main Camera");
		camera.transform.position = new Vector3(0, 1, -10);
		// "Nobody" matches no model, so after the first frame every model is expected to be
		// hidden.
		character_select_model select = Select("Nobody", true);
		EngineHost.Play(1);
		Assert.DoesNotContain(true, Shown(select));
		select.NameComponent.text = "Ichabod Crane";
		EngineHost.Play(1);
		// Only index 7 is true, meaning "Ichabod Crane" selects Model08.
		Assert.Equal(new[] { false, false, false, false, false, false, false, true, false }, Shown(select));
		select.NameComponent.text = "Nobody";
		EngineHost.Play(1);
		// Going back to a name with no model leaves the last shown model active rather than hiding
		// it.
		Assert.True(select.Model08.activeSelf);
		// Three frames in, ChildObject1 has not been reparented yet; within four more frames both
		// children sit under the camera.
		Assert.Null(select.ChildObject1.transform.parent);
		EngineHost.Play(4);
		Assert.Same(camera.transform, select.ChildObject2.transform.parent);
		Assert.Equal(new Vector3(-5, -3.369634f, 9.481328f), select.ChildObject1.transform.localPosition);
		// ChildObject2's world y is compared to two decimals only.
		Assert.Equal(-2.37f, select.ChildObject2.transform.position.y, 2);
	}

	[Fact]
	public void PreviewCleanupDestroysTheCameraChildrenAndTheModelLeavesWithTheScreens()
	{
		GameObject camera = Make("Main Camera");
		camera.AddComponent<Camera>();
		GameObject child = Make("Preview");
		child.transform.parent = camera.transform;
		// After one frame the cleanup component is expected to destroy whatever is parented under
		// Main Camera.
		Make("Cleanup").AddComponent<character_select_model_cleanup>();
		EngineHost.Play(1);
		// Unity's overloaded == makes a destroyed object compare equal to null, so this checks
		// destruction and not the reference itself.
		Assert.True(child == null);

		character_select_model_destroy model = Make("Model").AddComponent<character_select_model_destroy>();
		model.SetCamera = true;
		// Both screen clones exist, and SetCamera is true, so the camera is expected to be turned
		// to 7 degrees about x.
		GameObject character = Make("gui_CharacterSelectionScreen(Clone)");
		GameObject stage = Make("gui_StageSelectionScreen(Clone)");
		EngineHost.Play(1);
		Assert.Equal(Quaternion.Euler(7, 0, 0), camera.transform.rotation);
		// With the stage screen gone, the model is destroyed on the next frame even though the
		// character screen remains.
		Object.Destroy(stage);
		EngineHost.Play(1);
		Assert.True(model == null);
		Make("Model").AddComponent<character_select_model_destroy>();
		// A battle GUI clone is another case in which a new model is removed.
		Make("gui_BattleGUI(Clone)");
		EngineHost.Play(1);
		Assert.Null(GameObject.Find("Model"));
	}

	[Fact]
	public void MovesListShowsTheFighterChosenOnTheSelectScreen()
	{
		// Off mobile, the moves text names the buttons P1, P2, K1 and K2 rather than numbers.
		persistent_data.publicFlagIsMobile = false;
		Select("Nosferatu", false);
		Select("Nobody", true);
		EngineHost.Play(1);
		// The moves lists are created only after level 2 loads, so the fighter picked on the
		// select screen has to outlive the load.
		Application.LoadLevel(2);
		EngineHost.Play(1);
		Text player2 = Make("Moves2").AddComponent<Text>();
		player2.gameObject.AddComponent<moves_list>().NameComponent = player2;
		Text player1 = Make("Moves1").AddComponent<Text>();
		player1.text = "as it was";
		moves_list list1 = player1.gameObject.AddComponent<moves_list>();
		(list1.NameComponent, list1.IsPlayer1) = (player1, true);
		EngineHost.Play(1);
		Assert.StartsWith("Nosferatu\n\nCombos\nP1 - P2 - Special\nK1 - K2 - Special\nK1 - P1 - P2 - Special", player2.text);
		// Player 1's name "Nobody" matches no fighter, so its text is left exactly as it was.
		Assert.Equal("as it was", player1.text);

		persistent_data.publicFlagIsMobile = true;
		// Sets the static name directly rather than going through a select screen.
		moves_list.Player1NameMoves = "Invisible Man";
		Text touch = Make("Touch").AddComponent<Text>();
		moves_list touchList = touch.gameObject.AddComponent<moves_list>();
		(touchList.NameComponent, touchList.IsPlayer1) = (touch, true);
		EngineHost.Play(1);
		// The flag is reset before the assertion so that a failing check cannot leave mobile mode
		// on for later tests.
		persistent_data.publicFlagIsMobile = false;
		Assert.EndsWith("Combos\n1 - 2 - Special\n3 - 2 - Special\nSpecials\nSecret Vial - D - F - 1\nSecret Vial Meter - D - F - S\n", touch.text);
	}

	/// <summary>
	/// Load fills the fields before activation. The three fighters start locked, with their Button
	/// disabled and no override sprite on their Image, and the lock lasts 10 seconds.
	/// </summary>
	static unityAdsShowCharacterSelect AdButton()
	{
		return Load<unityAdsShowCharacterSelect>(ad =>
		{
			(ad.Character4, ad.Character5, ad.Character6) = (Make("Character4"), Make("Character5"), Make("Character6"));
			(ad.Character4Sprite, ad.Character5Sprite, ad.Character6Sprite) = (new Sprite(), new Sprite(), new Sprite());
			foreach (GameObject character in new[] { ad.Character4, ad.Character5, ad.Character6 })
			{
				character.AddComponent<Button>().enabled = false;
				character.AddComponent<Image>();
			}
			ad.AdTimeLock = 10;
		});
	}

	static bool Unlocked(unityAdsShowCharacterSelect ad)
	{
		// Samples two of the three fighters: Character4's Button must be enabled and Character6's
		// Image must show its unlock sprite.
		return ad.Character4.GetComponent<Button>().enabled && ad.Character6.GetComponent<Image>().overrideSprite == ad.Character6Sprite;
	}

	[Fact]
	public void AdUnlocksTheFightersOnlyWhenReadyAndHidesTheButtonWithinTheLock()
	{
		// AdUnlockTime is static, and a later value left by another test would make the button
		// start hidden.
		persistent_data.AdUnlockTime = 0;
		Load<unityAdsInit>(i => (i.isANDROID, i.AndroidUnityAdId, i.iOSUnityAdId) = (true, "", "ios"));
		EngineHost.Play(1);
		unityAdsShowCharacterSelect notReady = AdButton();
		// With the Android setup from the previous line, showing is expected to fail quietly: the
		// button stays visible and nothing unlocks.
		notReady.ShowAdButton();
		Assert.True(notReady.gameObject.activeSelf);
		Assert.False(Unlocked(notReady));

		Load<unityAdsInit>(i => (i.isIOS, i.iOSUnityAdId) = (true, "ios-id"));
		EngineHost.Play(1);
		// The iOS setup passes its id on to Advertisement.gameId.
		Assert.Equal("ios-id", Advertisement.gameId);
		unityAdsShowCharacterSelect ad = AdButton();
		ad.ShowAdButton();
		Assert.Contains("Advertisement shown", Output.ToString());
		Assert.False(ad.gameObject.activeSelf);
		Assert.True(Unlocked(ad));
		// The lock ends AdTimeLock seconds after the ad; for example, at Time.time 2 it runs until
		// 12.
		Assert.Equal(Time.time + 10, persistent_data.AdUnlockTime);

		// 5 seconds is 300 frames, well inside the 10-second lock, so a freshly loaded button
		// starts hidden with the fighters already unlocked.
		Seconds(5);
		unityAdsShowCharacterSelect back = AdButton();
		Assert.False(back.gameObject.activeSelf);
		Assert.True(Unlocked(back));
	}

	[Fact]
	public void PurchaseSetsThePrefAndTurnsTheAdButtonOffNowAndOnTheNextVisit()
	{
		persistent_data.AdUnlockTime = 0;
		// The pref starts at 0 so that the first button is shown.
		PlayerPrefs.SetInt("Iap01", 0);
		unityAdsShowCharacterSelect ad = AdButton();
		cotmIapPurchaseComplete store = Load<cotmIapPurchaseComplete>(p => (p.IapNumber, p.AdButton, p.UiText1, p.UiText2) = (1, ad.gameObject, Make("Text1"), Make("Text2")));
		store.UiText1.AddComponent<Text>();
		store.UiText2.AddComponent<Text>();
		Assert.True(ad.gameObject.activeSelf);
		store.PurchaseComplete();
		Assert.Equal(1, PlayerPrefs.GetInt("Iap01"));
		Assert.False(ad.gameObject.activeSelf);
		Assert.True(Unlocked(ad));

		unityAdsShowCharacterSelect nextAd = AdButton();
		GameObject text1 = Make("Text1"), text2 = Make("Text2");
		text1.AddComponent<Text>();
		text2.AddComponent<Text>();
		// On this second visit the pref is already 1, and no frame is played, so the button is
		// hidden and the two texts are set as soon as the objects activate.
		Load<cotmIapPurchaseComplete>(p => (p.AdButton, p.UiText1, p.UiText2) = (nextAd.gameObject, text1, text2));
		Assert.False(nextAd.gameObject.activeSelf);
		Assert.Equal("Restore Purchase", text1.GetComponent<Text>().text + " " + text2.GetComponent<Text>().text);
	}
}
