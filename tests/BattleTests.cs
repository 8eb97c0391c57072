/*
 * Drives the battle, stage and mobile scripts through the engine stub. Each test builds objects
 * with Make or Load, sets their Inspector fields, plays frames or seconds, then asserts on the
 * scene, the UFE statics and persistent_data. Static fields such as UFE.cpu, UFE.config and
 * persistent_data outlive a test, so most tests that read them set them first. Each played frame
 * advances time by 1/60 s, and the expected numbers below assume that.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BattleTests : SceneTest
{
	[Fact]
	public void StageLoaderRecordsTheChosenStageAndSpawnsItUnderItself()
	{
		// SceneToLoad starts from 0 so that each label has to change it. Per the asserts, one
		// frame with Borgo Pass or Random gives 2, and Sleepy Hollow gives 1.
		persistent_data.SceneToLoad = 0;
		stage_loader select = Make("Select").AddComponent<stage_loader>();
		(select.IsStageSelectScreen, select.TextComponent) = (true, select.gameObject.AddComponent<Text>());
		foreach ((string label, int stage) in new[] { ("Borgo Pass", 2), ("Random", 2), ("Sleepy Hollow", 1) })
		{
			select.TextComponent.text = label;
			EngineHost.Play(1);
			Assert.Equal(stage, persistent_data.SceneToLoad);
		}
		// The last label left SceneToLoad at 1, so the mobile loader is expected to clone Stage1
		// and parent the clone under itself. The clone's name gets its (Clone) suffix from
		// Instantiate.
		stage_loader fight = Load<stage_loader>(l => (l.Stage1, l.Stage2, l.isMobile) = (Make("sleepy_hollow_mobile", false), Make("borgo_pass_monastery_1.5", false), true));
		Assert.Same(fight.transform, GameObject.Find("sleepy_hollow_mobile(Clone)").transform.parent);
		// With stage 2 and no mobile flag, the loader is expected to clone Stage2 instead.
		persistent_data.SceneToLoad = 2;
		fight = Load<stage_loader>(l => l.Stage2 = Make("borgo_pass_monastery_1.5", false));
		Assert.Same(fight.transform, GameObject.Find("borgo_pass_monastery_1.5(Clone)").transform.parent);
	}

	[Fact]
	public void StageDressingSetsTheSkyPlacesTheWaterAndSwapsTheCameras()
	{
		Material sky = new Material();
		GameObject stage = Make("Stage");
		stage.AddComponent<skybox_stage_set>().StageSkybox = sky;
		GameObject game = Make("Game");
		GameObject hollow = Make("sleepy_hollow(Clone)");
		GameObject water = Make("prefab_water", false);
		water.AddComponent<water_manager>().IsWaterObject = true;
		water_manager manager = Make("Water").AddComponent<water_manager>();
		manager.WaterObject = water;
		GameObject vsCamera = Make("Camera_vs", false);
		GameObject loadingCamera = Make("Camera_loading(Clone)");
		loading_vs_camera loading = Make("Loading").AddComponent<loading_vs_camera>();
		loading.VsCameraPrefab = vsCamera;
		EngineHost.Play(2);
		Assert.Same(sky, RenderSettings.skybox);
		Assert.Same(game.transform, manager.transform.parent);
		Assert.Same(hollow.transform, GameObject.Find("prefab_water(Clone)").transform.parent);
		Assert.NotNull(GameObject.Find("Camera_vs(Clone)"));
		GameObject reflection = Make("prefab_water(Clone)ReflectionSceneCamera");
		// Destroy only takes effect in EndFrame. The skybox reset and the removal of both cameras
		// are therefore checked after one more frame, once OnDestroy has run.
		Object.Destroy(stage);
		Object.Destroy(manager.gameObject);
		Object.Destroy(loading.gameObject);
		EngineHost.Play(1);
		Assert.Null(RenderSettings.skybox);
		// A destroyed object still exists as a reference, so Assert.Null would fail. Object's ==
		// operator treats the destroyed object as null.
		Assert.True(reflection == null);
		Assert.True(loadingCamera == null);
	}

	[Fact]
	public void TrainingModeTurnsPlayerTwosCpuOffOnlyInTheTrainingRoom()
	{
		// UFE.cpu outlives other tests, so player two's flag is switched on first. In versus mode
		// it must stay on.
		UFE.cpu[2] = true;
		UFE.gameMode = GameMode.VersusMode;
		Make("Training").AddComponent<training_mode_set>();
		EngineHost.Play(1);
		Assert.True(UFE.cpu[2]);
		UFE.gameMode = GameMode.TrainingRoom;
		Make("Training").AddComponent<training_mode_set>();
		EngineHost.Play(1);
		Assert.False(UFE.cpu[2]);
	}

	[Fact]
	public void PauseFromTheKeyTheMobileButtonAndTheDelayedMenu()
	{
		pause_force battle = Make("BattleGui").AddComponent<pause_force>();
		(battle.IsBattleGui, battle.PauseButton) = (true, KeyCode.Escape);
		// This second pause_force has no IsBattleGui flag and is bound to Space. Pressing Space is
		// expected to lift the pause again.
		Make("Other").AddComponent<pause_force>().PauseButton = KeyCode.Space;
		// Press makes GetKeyDown true in the first frame played and GetKeyUp true in the second.
		// The asserts expect the pause only after the second frame, so the pause follows the key's
		// release.
		EngineHost.Press(KeyCode.Escape);
		EngineHost.Play(1);
		Assert.False(UFE.paused);
		EngineHost.Play(1);
		Assert.True(UFE.paused);
		EngineHost.Press(KeyCode.Space);
		EngineHost.Play(2);
		Assert.False(UFE.paused);

		mobilePauseGame mobile = Make("Pause").AddComponent<mobilePauseGame>();
		// Each call is expected to flip the pause: on, then off, then on.
		mobile.PauseGame();
		Assert.True(UFE.paused);
		mobile.PauseGame();
		Assert.False(UFE.paused);
		mobile.PauseGame();
		Assert.True(UFE.paused);

		pause_menu_force menu = Make("Menu").AddComponent<pause_menu_force>();
		(menu.YesButton, menu.NoButton) = (Make("Yes", false), Make("No", false));
		// Per the asserts, the No button is still hidden 0.2 s after the menu appears, and both
		// buttons show by 0.3 s.
		Seconds(0.2f);
		Assert.False(menu.NoButton.activeSelf);
		Seconds(0.1f);
		Assert.True(menu.YesButton.activeSelf && menu.NoButton.activeSelf);
	}

	[Fact]
	public void GuiToggleTurnsTheObjectOffAndOnWithItsKey()
	{
		gui_disable_controls toggle = Make("Toggle").AddComponent<gui_disable_controls>();
		(toggle.ButtonDisableGui, toggle.DisableObject) = (KeyCode.F12, Make("Gui"));
		EngineHost.Press(KeyCode.F12);
		// Two frames cover both the key-down frame and the key-up frame of one press. The toggle
		// therefore flips once, whichever of the two it reacts to.
		EngineHost.Play(2);
		Assert.False(toggle.DisableObject.activeSelf);
		EngineHost.Press(KeyCode.F12);
		EngineHost.Play(2);
		Assert.True(toggle.DisableObject.activeSelf);
	}

	[Fact]
	public void MeterFadesInAndGrowsAtTheGaugeLevelAndResetsOnceBelowIt()
	{
		GameObject meter = Make("Meter");
		CanvasGroup group = meter.AddComponent<CanvasGroup>();
		sprite_meter_action action = meter.AddComponent<sprite_meter_action>();
		(action.ActivateGaugeLevel, action.MaxScaleVector) = (50, new Vector3(0.55f, 0, 0));
		meter.transform.localScale = action.StartingVectorScale;
		// The gauge is exactly at the activate level. The asserts expect alpha to gain 0.01 per
		// frame, reaching 0.1 after ten frames, and the y scale to reach 0.56.
		UFE.config.player2Character.currentGaugePoints = 50;
		EngineHost.Play(10);
		Assert.Equal(0.1f, group.alpha, 3);
		Assert.Equal(0.56f, meter.transform.localScale.y, 3);
		UFE.config.player2Character.currentGaugePoints = 49;
		EngineHost.Play(1);
		Assert.Equal(0.01f, group.alpha);
		Assert.Equal(action.StartingVectorScale, meter.transform.localScale);
		// The reset happens only on dropping below the level. An alpha set by hand while the gauge
		// stays below is left alone, and going back to 50 restarts alpha from 0.01.
		group.alpha = 0.7f;
		EngineHost.Play(1);
		Assert.Equal(0.7f, group.alpha);
		UFE.config.player2Character.currentGaugePoints = 50;
		EngineHost.Play(1);
		Assert.Equal(0.01f, group.alpha);
	}

	[Fact]
	public void NightmareStepsThroughItsFramesFadesAndFollowsTheCamera()
	{
		GameObject camera = Make("Main Camera");
		camera.transform.position = new Vector3(1, 2, 3);
		nightmare_manager nightmare = Make("Nightmare").AddComponent<nightmare_manager>();
		(nightmare.IsNightmareParent, nightmare.AnimationSpeed, nightmare.FadeSpeed) = (true, 0.1f, 0.01f);
		nightmare.NightmareChild = Make("Child");
		SpriteRenderer renderer = nightmare.NightmareChild.AddComponent<SpriteRenderer>();
		Sprite[] frames = Enumerable.Range(1, 9).Select(i => new Sprite { name = "Frame" + i }).ToArray();
		(nightmare.Frame1, nightmare.Frame2, nightmare.Frame3, nightmare.Frame4, nightmare.Frame5) = (frames[0], frames[1], frames[2], frames[3], frames[4]);
		(nightmare.Frame6, nightmare.Frame7, nightmare.Frame8, nightmare.Frame9) = (frames[5], frames[6], frames[7], frames[8]);
		// At 60 frames a second, 0.25 s is 15 frames. With FadeSpeed 0.01 the alpha falls from 1
		// to 1 - 15 × 0.01 = 0.85. With AnimationSpeed 0.1, two steps have passed, so Frame3
		// shows.
		Seconds(0.25f);
		Assert.Same(frames[2], renderer.sprite);
		Assert.Equal(0.85f, renderer.color.a, 3);
		camera.transform.position = new Vector3(4, 5, 6);
		// After 1.25 s in all, the sequence is expected to hold on Frame9. The nightmare should
		// also sit under the moved camera, at the camera's position.
		Seconds(1);
		Assert.Same(frames[8], renderer.sprite);
		Assert.Same(camera.transform, nightmare.transform.parent);
		Assert.Equal(camera.transform.position, nightmare.transform.position);
	}

	[Fact]
	public void BrideWingsGrowWhileTheStatusLivesAndShrinkAfter()
	{
		bride_wing_control control = Make("Bride").AddComponent<bride_wing_control>();
		(control.SkeletonAttacment, control.ScaleSpeed) = (Make("Wings"), new Vector3(0.025f, 0.025f, 0));
		control.SkeletonAttacment.transform.localScale = new Vector3(0, 0, 1);
		GameObject status = Make("Status");
		status.AddComponent<bride_wing_status>();
		// While the status object exists, ten frames with an x ScaleSpeed of 0.025 are expected to
		// reach 0.125. Once the status is destroyed, ten more frames bring the wings back to 0.
		EngineHost.Play(10);
		Assert.Equal(0.125f, control.SkeletonAttacment.transform.localScale.x, 4);
		Object.Destroy(status);
		EngineHost.Play(10);
		Assert.Equal(0, control.SkeletonAttacment.transform.localScale.x);
	}

	[Fact]
	public void VictoryCameraLooksPastTheWinnerTowardTheLoserUntilDestroyed()
	{
		GameObject camera = Make("Main Camera");
		camera.transform.position = new Vector3(0, 1, -10);
		Make("Player1").transform.position = new Vector3(3, 0, 0);
		Make("Player2").transform.position = new Vector3(-2, 0, 0);
		(UFE.config.player1Character.currentLifePoints, UFE.config.player2Character.currentLifePoints) = (0, 100);
		GameObject victory = Make("Victory");
		victory.AddComponent<camera_victory>();
		// 600 frames are 10 s. Player one's 0 life points make player two the winner, and the
		// camera at (0, 1, -10) is expected to end up facing (5, 4, 0).
		EngineHost.Play(600);
		Assert.True(camera_victory.Player2Winner && !camera_victory.Player1Winner);
		Quaternion look = Quaternion.LookRotation(new Vector3(5, 4, 0) - camera.transform.position), turned = camera.transform.rotation;
		// A quaternion q and its negation -q give the same rotation. The check therefore takes the
		// absolute dot product of the two quaternions and expects 1.
		Assert.Equal(1, System.Math.Abs(look.x * turned.x + look.y * turned.y + look.z * turned.z + look.w * turned.w), 4);
		Object.Destroy(victory);
		EngineHost.Play(1);
		// Destroying the victory object is expected to leave no smooth_look on the camera and to
		// clear the static winner flag.
		Assert.Null(camera.GetComponent<smooth_look>());
		Assert.False(camera_victory.Player2Winner);
	}

	[Fact]
	public void MobileLayoutHidesReparentsAndAnimatesButtons()
	{
		GameObject game = Make("Game");
		persistent_data.publicFlagIsMobile = true;
		// AddComponent on an active object runs Awake and OnEnable at once. mobileDisable
		// therefore sees publicFlagIsMobile as set on the line before, and the asserts need no
		// frame.
		mobileDisable hidden = Make("Keyboard").AddComponent<mobileDisable>();
		persistent_data.publicFlagIsMobile = false;
		mobileDisable shown = Make("Keyboard").AddComponent<mobileDisable>();
		Assert.False(hidden.gameObject.activeSelf);
		Assert.True(shown.gameObject.activeSelf);
		mobilePauseScreenSetParent pause = Load<mobilePauseScreenSetParent>(p => p.isMobile = true);
		mobilePauseScreenSetParent desktopPause = Load<mobilePauseScreenSetParent>(p => p.isMobile = false);
		mobileBattleMenuButtonSetParent menu = Make("Menu").AddComponent<mobileBattleMenuButtonSetParent>();
		mobileButtonAnimate button = Make("Button").AddComponent<mobileButtonAnimate>();
		button.Speed = new Vector3(0.5f, 0.5f, 0);
		// Transform's localScale defaults to 1, so three frames at Speed 0.5 give 1 + 3 × 0.5 =
		// 2.5. The fourth frame is expected to snap the scale back to 1.
		EngineHost.Play(3);
		Assert.Same(game.transform, pause.transform.parent);
		// Without the mobile flag, the pause screen stays a root object.
		Assert.Null(desktopPause.transform.parent);
		Assert.Same(game.transform, menu.transform.parent);
		Assert.Equal(2.5f, button.transform.localScale.x);
		EngineHost.Play(1);
		Assert.Equal(1, button.transform.localScale.x);
	}
}
