/*
 * Checks the title intro, splash, scene fades and main menu pieces by advancing frames and
 * asserting on positions, alphas, loaded levels and captured console output. Seconds turns time
 * into frames at 60 per second (rounded), so each timed check lands at a known frame. Level loads
 * requested by a component show up in Application.loadedLevel only one frame later, which is why
 * several tests play a single extra frame before checking.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void TitleIntroMovesFlashesFadesAndLoadsTheMenu()
	{
		title_intro intro = Make("Title").AddComponent<title_intro>();
		// The four flashes start inactive so that their activation order can be read.
		GameObject[] flashes = Enumerable.Range(1, 4).Select(i => Make("Flash" + i, false)).ToArray();
		(intro.Flash1Object, intro.Flash2Object, intro.Flash3Object, intro.Flash4Object) = (flashes[0], flashes[1], flashes[2], flashes[3]);
		intro.TitleContainer = Make("TitleContainer");
		intro.TitleContainer.transform.position = new Vector3(10, 0, 0);
		intro.TitleContainerSpeed = 6;
		title_intro_fade fade = Make("Logo").AddComponent<title_intro_fade>();
		fade.SpriteComponent = fade.gameObject.AddComponent<SpriteRenderer>();
		Seconds(0.5f);
		// Moving left at 6 units per second for 0.5 s takes the container from x 10 to 7.
		Assert.Equal(7, intro.TitleContainer.transform.position.x, 2);
		Assert.True(fade.SpriteComponent.color.a >= 1);
		Seconds(0.45f);
		// The logo is fully opaque at 0.5 s and fully transparent by 0.95 s, and no flash is shown
		// yet.
		Assert.True(fade.SpriteComponent.color.a <= 0);
		Assert.DoesNotContain(flashes, f => f.activeSelf);
		Seconds(0.1f);
		// The first flash appears at about 1.05 s, and all four are on 3 seconds later.
		Assert.Equal(new[] { true, false, false, false }, flashes.Select(f => f.activeSelf));
		Seconds(3);
		Assert.All(flashes, f => Assert.True(f.activeSelf));
		Assert.Equal(0, Application.loadedLevel);
		Seconds(0.95f);
		// The menu level is loaded by about 5 s, but not at about 4.05 s.
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MobileSplashSetsQualityShowsLoadingAndLoadsTheMenu()
	{
		GameObject loading = Make("LoadingUI", false);
		// The splash is expected to replace quality level 3 with 1 within 0.75 s.
		QualitySettings.SetQualityLevel(3, true);
		Load<mobileSplashSreen>(s => s.LoadingUI = loading);
		Seconds(0.75f);
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Assert.False(loading.activeSelf);
		Seconds(0.05f);
		// The loading UI turns on between 0.75 s and 0.8 s.
		Assert.True(loading.activeSelf);
		Seconds(0.2f);
		Assert.Equal(0, Application.loadedLevel);
		EngineHost.Play(1);
		// The menu load, which is due by 1.0 s, is seen one frame later.
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void SceneFadeInClearsAndRemovesItselfEndSceneAndFadeOutDarken()
	{
		// Placed here so that the fade-in can be seen removing the old menu image.
		Make("main_menu_image(Clone)");
		GameObject cover = Make("FadeIn", false);
		GUITexture texture = cover.AddComponent<GUITexture>();
		texture.color = Color.black;
		cover.AddComponent<scene_fade_in>();
		cover.SetActive(true);
		// The inset is set to cover the whole screen as soon as the object activates, before any
		// frame runs.
		Assert.Equal(new Rect(0, 0, Screen.width, Screen.height), texture.pixelInset);
		EngineHost.Play(1);
		Assert.Null(GameObject.Find("main_menu_image(Clone)"));
		Assert.True(texture.color.a < 1);
		Seconds(4);
		// Within 4 seconds the cover has faded to fully clear and destroyed itself.
		Assert.True(cover == null);
		Assert.Equal(Color.clear, texture.color);

		// Called frame after frame by the host, with no fade-in of its own running.
		scene_fade_in ending = Make("FadeOut", false).AddComponent<scene_fade_in>();
		ending.gameObject.AddComponent<GUITexture>().color = Color.clear;
		// Disabled so that its own Update never runs and only the explicit EndScene calls advance
		// the fade-out.
		ending.enabled = false;
		ending.gameObject.SetActive(true);
		// Stops once level 0 is reported, with a limit of 150 frames so that a stalled fade cannot
		// loop forever.
		for (int i = 0; i < 150 && !Output.ToString().Contains("Loaded level 0"); i++)
		{
			ending.EndScene();
			EngineHost.Play(1);
		}
		Assert.Contains("Loaded level 0", Output.ToString());

		scene_fade_out darken = Load<scene_fade_out>(f => f.gameObject.AddComponent<GUITexture>());
		Seconds(2);
		// scene_fade_out is expected to darken only partway, to about 0.3 alpha after 2 seconds.
		Assert.Equal(0.3f, darken.GetComponent<GUITexture>().color.a, 2);
	}

	[Fact]
	public void FadeGuiFadesInAndOutTheMobileLoadingScreenThenRemovesItself()
	{
		GameObject prefab = Make("FadeIn", false);
		CanvasGroup prefabGroup = prefab.AddComponent<CanvasGroup>();
		prefabGroup.alpha = 0;
		fade_gui prefabFade = prefab.AddComponent<fade_gui>();
		(prefabFade.FadeCanvasGroup, prefabFade.FadeSpeed) = (prefabGroup, 1);
		Load<fade_instantiate>(f => f.FadeInPrefab = prefab);
		Seconds(0.5f);
		Assert.Equal(0.5f, GameObject.Find("FadeIn(Clone)").GetComponent<CanvasGroup>().alpha, 2);

		GameObject loading = Make("m_gui_LoadingBattleScreen(Clone)");
		CanvasGroup group = loading.AddComponent<CanvasGroup>();
		// With FadeIn false, the component fades the mobile loading screen's CanvasGroup down from
		// its default of 1, reaching 0.5 after 0.5 s.
		fade_gui fadeOut = Load<fade_gui>(f => (f.FadeIn, f.FadeSpeed) = (false, 1));
		Assert.True(fadeOut.isMobile);
		Seconds(0.5f);
		Assert.Equal(0.5f, group.alpha, 2);
		Object.Destroy(loading);
		EngineHost.Play(2);
		// Once the loading screen is gone, the fade component removes itself within two frames.
		Assert.True(fadeOut == null);
	}

	[Fact]
	public void MainMenuBackgroundButtonsLightAndCamera()
	{
		// An inactive template; the loader shows a clone of it, named bg(Clone).
		GameObject background = Make("bg", false);
		background.AddComponent<SpriteRenderer>();
		background.AddComponent<main_menu_image>().ScaleSpeed = 0.01f;
		Make("Loader").AddComponent<main_menu_load_background>().BackgroundObject = background;
		EngineHost.Play(10);
		GameObject shown = GameObject.Find("bg(Clone)");
		Assert.Equal(1.09f, shown.transform.localScale.x, 3);
		Assert.Equal(0.15f, shown.GetComponent<SpriteRenderer>().color.a);
		// Renamed to the menu image's name so that a second loader finds a background already
		// present and adds no new clone.
		shown.name = "main_menu_image(Clone)";
		Make("Loader").AddComponent<main_menu_load_background>().BackgroundObject = background;
		EngineHost.Play(1);
		Assert.Null(GameObject.Find("bg(Clone)"));

		main_menu_buttons buttons = Make("Buttons").AddComponent<main_menu_buttons>();
		buttons.transform.position = new Vector3(1, 0, 0);
		buttons.ScrollSpeed = 0.25f;
		EngineHost.Play(10);
		// Starting 1 unit right at 0.25 per frame, the buttons reach 0 in four frames and stay
		// exactly there rather than overshooting.
		Assert.Equal(0, buttons.transform.localPosition.x);

		GameObject lamp = Make("Light");
		Light light = lamp.AddComponent<Light>();
		main_menu_light_control control = lamp.AddComponent<main_menu_light_control>();
		(control.LightSpeed, control.IntensityLimit) = (0.01f, 0.5f);
		EngineHost.Play(60);
		Assert.Equal(0.4f, light.intensity, 3);
		EngineHost.Play(60);
		// After 120 frames the intensity has settled at IntensityLimit 0.5, to one decimal.
		Assert.Equal(0.5f, light.intensity, 1);

		GameObject camera = Make("Main Camera");
		camera.AddComponent<Camera>().fieldOfView = 30;
		Make("Menu").AddComponent<main_menu_camera_position>();
		EngineHost.Play(1);
		Assert.Equal(new Vector3(0, 1, -10), camera.transform.position);
		Assert.Equal(60, camera.GetComponent<Camera>().fieldOfView);
		// On the first frame the menu camera is reset to a fixed position, a field of view of 60
		// and a 7-degree tilt.
		Assert.Equal(Quaternion.Euler(7, 0, 0), camera.transform.rotation);
	}

	[Fact]
	public void ButtonSoundPlaysTheSelectSound()
	{
		menuButtonSound button = Make("Button").AddComponent<menuButtonSound>();
		button.gameObject.AddComponent<AudioSource>();
		button.selectSound = new AudioClip { name = "select" };
		button.PlaySelectSound();
		Assert.EndsWith("AudioSource plays select", Output.ToString().Trim());
	}

	[Fact]
	public void SocialMenuOpensBothPages()
	{
		social_menu menu = Make("Social").AddComponent<social_menu>();
		menu.OpenFacebook();
		menu.OpenTwitter();
		// Both pages open in order; the line endings are normalised so that the comparison does
		// not depend on the platform.
		Assert.Equal("OpenURL https://www.facebook.com/example-game-page/\nOpenURL https://twitter.com/example_game", Output.ToString().Trim().ReplaceLineEndings("\n"));
	}

	[Fact]
	public void CreditsSetOrOnlyReadThePrefAndAnyKeyLoadsTheMenu()
	{
		PlayerPrefs.SetInt("CreditUno", 0);
		credits_info sleepy = Make("Credits").AddComponent<credits_info>();
		sleepy.IsSleepy = true;
		EngineHost.Play(1);
		// Sleepy credits leave the pref untouched, while ordinary credits set it to 1.
		Assert.Equal(0, PlayerPrefs.GetInt("CreditUno"));
		credits_info credits = Make("Credits").AddComponent<credits_info>();
		credits.LoadMainMenuButton3 = KeyCode.Return;
		EngineHost.Play(1);
		Assert.Equal(1, PlayerPrefs.GetInt("CreditUno"));
		// Return is the configured menu key, and the menu load shows up one frame after the frame
		// that handles it.
		EngineHost.Press(KeyCode.Return);
		EngineHost.Play(1);
		Assert.Equal(0, Application.loadedLevel);
		EngineHost.Play(1);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void CursorHiddenObjectKeptAndAssetsUnloaded()
	{
		GameObject hider = Make("Hider");
		hider.AddComponent<mouse_hide>();
		GameObject kept = Make("KeptThroughLoads");
		kept.AddComponent<dont_destroy>();
		Make("Unloader").AddComponent<unload_assets>();
		EngineHost.Play(1);
		Assert.False(Cursor.visible);
		Assert.Contains("Unloaded unused assets", Output.ToString());
		Application.LoadLevel(2);
		EngineHost.Play(1);
		// After the level change the cursor is visible again and the hider is gone, while the
		// dont_destroy object is the very same instance.
		Assert.True(Cursor.visible);
		Assert.True(hider == null);
		Assert.Same(kept, GameObject.Find("KeptThroughLoads"));
	}
}
