/*
 * Builds a tank level in code and drives TouchControl, CheckPointManager and LevelCleared with
 * touches, mouse presses and frames, then reads back the static values the scripts set. The
 * fixture keeps the built components and enemies so tests can move slots, destroy enemies and
 * reload the scene. TankSelectionTests does the same for the tank picker, whose arrows step a mode
 * and ease the camera to an anchor.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TankTests : GameTest
{
	/// <summary>
	/// These names are TouchControl's GUI texture fields. Set writes them and Button reads them
	/// back by reflection, so each name must match a public field exactly.
	/// </summary>
	static readonly string[] buttons = { "accelerate_texture", "accelerate_input", "brake_texture", "turret_rotate", "gun_rotate", "gunupdown", "shoot_texture",
		"zoom_texture", "pauseguitxture", "menuguiteture", "resumeguitexture", "replayguitexture", "pausemenuguitexture" };

	TouchControl controls;
	CheckPointManager checkpoints;
	LevelCleared parking;
	List<GameObject> enemies = new List<GameObject>();
	int scene;

	/// <summary>
	/// The scene index is kept for the reload checks. One frame runs so every test starts after the
	/// scripts' first frame.
	/// </summary>
	public TankTests()
	{
		Host.RegisterScene("LevelWin", () => Scenes.Camera());
		Open(LayTankLevel);
		scene = Application.loadedLevel;
		Host.Frame();
	}

	/// <summary>
	/// A tank level: the touch controls, two checkpoints of two enemies each, the parking slots far
	/// off, and the tank's centre under its body.
	/// </summary>
	void LayTankLevel()
	{
		// The child tagged "Center" stands for the tank's centre. The shadow clone is parented to
		// it, and the parking test moves it. Gravity is off so the body stays where it is put.
		GameObject main = Scenes.Camera();
		GameObject zoom = new GameObject("ZoomCamera");
		zoom.AddComponent<Camera>();
		GameObject body = new GameObject("Body");
		body.AddComponent<Rigidbody>().useGravity = false;
		GameObject centre = new GameObject("Centre");
		centre.tag = "Center";
		centre.transform.parent = body.transform;

		controls = new GameObject("TouchControl").AddComponent<TouchControl>();
		for (int i = 0; i < buttons.Length; i++)
		{
			// Buttons are laid out seven per row, 180 apart, with rows 100 apart. Index 8,
			// pauseguitxture, lands at (200, 120), so no two buttons overlap.
			Scenes.Set(controls, buttons[i], Scenes.Button(buttons[i], 20f + 180f * (i % 7), 20f + 100f * (i / 7)));
		}
		controls.maincamera = main.GetComponent<Camera>();
		controls.zoomcamera = zoom.GetComponent<Camera>();
		controls.laserobject = new GameObject("Laser").transform;
		controls.pausewindow = new GameObject("PauseWindow").transform;
		controls.playwindow = new GameObject("PlayWindow").transform;
		controls.objects = new List<GameObject> { new GameObject("Hud") };
		controls.timertext = Scenes.Label("Timer");
		controls.timertext.text = "0:10";
		controls.shadow_plane = Host.Asset(() => new GameObject("Shadow")).transform;
		controls.resumedowntexture = Scenes.Tex("resume_down");
		controls.replaydowntexture = Scenes.Tex("replay_down");
		controls.pausemenudowntexture = Scenes.Tex("pausemenu_down");

		checkpoints = new GameObject("CheckPointManager").AddComponent<CheckPointManager>();
		checkpoints.enemyrtextmesh = Scenes.Label("Hud");
		checkpoints.checkpoint = new List<Transform>();
		// enemies[0] and [1] belong to checkpoint 0, and [2] and [3] to checkpoint 1.
		for (int c = 0; c < 2; c++)
		{
			CheckPointWeapon point = new GameObject("CheckPoint" + c).AddComponent<CheckPointWeapon>();
			point.weapons = new List<Transform>();
			for (int e = 0; e < 2; e++)
			{
				GameObject enemy = new GameObject("Enemy" + c + e);
				enemy.tag = "Enemy";
				enemies.Add(enemy);
				point.weapons.Add(enemy.transform);
			}
			checkpoints.checkpoint.Add(point.transform);
		}
		checkpoints.checkpoint[1].gameObject.AddComponent<ArrowPanelAnimation>();

		parking = new GameObject("Parking").AddComponent<LevelCleared>();
		// From the tank at (95, 0, 0), each slot is √50 ≈ 7.07 away.
		parking.frslot = Slot(new Vector3(100f, 0f, 5f));
		parking.flslot = Slot(new Vector3(100f, 0f, -5f));
		parking.rlslot = Slot(new Vector3(90f, 0f, 5f));
		parking.rrslot = Slot(new Vector3(90f, 0f, -5f));
	}

	static Transform Slot(Vector3 at)
	{
		Transform slot = new GameObject("Slot").transform;
		slot.position = at;
		return slot;
	}

	GUITexture Button(string field) { return (GUITexture)typeof(TouchControl).GetField(field).GetValue(controls); }

	/// <summary>
	/// Sends the same touch at the button's centre once per frame for the given number of frames.
	/// </summary>
	void Touch(string field, TouchPhase phase, int frames = 1)
	{
		for (int i = 0; i < frames; i++)
		{
			Host.SetTouches(new Touch(0, Scenes.Centre(Button(field)), phase));
			Host.Frame();
		}
	}

	void Click(string field) { Down(Scenes.Centre(Button(field))); }

	[Fact]
	public void PedalRaisesThrottleToOneOrAfterTheGearToMinusOneAndItEasesBackWhenLetGo()
	{
		// 25 held frames bring the throttle to 0.5, and 75 cap it at 1. After release it eases
		// back, to between 0.3 and 0.4 within a second.
		Touch("accelerate_input", TouchPhase.Stationary, 25);
		Assert.Equal(0.5f, TouchControl.accelerate_value, 3);
		Touch("accelerate_input", TouchPhase.Stationary, 50);
		Assert.Equal(1f, TouchControl.accelerate_value);
		Touch("accelerate_input", TouchPhase.Ended);
		Host.Run(1f);
		Assert.InRange(TouchControl.accelerate_value, 0.3f, 0.4f);

		// An ended touch on accelerate_texture switches to the "reverse" gear, after which the
		// pedal drives toward -1.
		Touch("accelerate_texture", TouchPhase.Ended);
		Host.Frame();
		Assert.Equal("reverse", Button("accelerate_texture").texture.name);
		Touch("accelerate_input", TouchPhase.Stationary, 100);
		Assert.Equal(-1f, TouchControl.accelerate_value);

		// A touch ending anywhere, here at (600, 600), also counts as letting go.
		Host.SetTouches(new Touch(0, new Vector2(600f, 600f), TouchPhase.Moved));
		Host.Frame();
		Host.SetTouches(new Touch(0, new Vector2(600f, 600f), TouchPhase.Ended));
		Host.Run(1f);
		Assert.InRange(TouchControl.accelerate_value, -0.4f, -0.3f);
	}

	[Fact]
	public void BrakeTurretAndGunFollowTheirTouchesAndResetOnRelease()
	{
		// Brake is 1 only on frames with a touch on it and drops to 0 on the next frame without
		// one. A second finger counts while the first holds the pedal.
		Touch("brake_texture", TouchPhase.Stationary);
		Assert.Equal(1, TouchControl.brakeinput);
		Host.Frame();
		Assert.Equal(0, TouchControl.brakeinput);
		Host.SetTouches(new Touch(0, Scenes.Centre(Button("accelerate_input")), TouchPhase.Stationary),
			new Touch(1, Scenes.Centre(Button("brake_texture")), TouchPhase.Stationary));
		Host.Frame();
		Assert.Equal(1, TouchControl.brakeinput);

		Touch("turret_rotate", TouchPhase.Stationary, 10);
		Assert.Equal(0.4f, TouchControl.turret_rotate_value, 3);
		Assert.True(TouchControl.is_turret_rotate);
		Touch("turret_rotate", TouchPhase.Ended);
		Assert.Equal(0f, TouchControl.turret_rotate_value);
		Assert.False(TouchControl.is_turret_rotate);

		Touch("gun_rotate", TouchPhase.Stationary, 50);
		Assert.Equal(1f, TouchControl.gunrotatevalue);
		Touch("gun_rotate", TouchPhase.Ended);
		Assert.Equal(0f, TouchControl.gunrotatevalue);

		// Tapping gunupdown flips the sign of both the gun and the turret values.
		Touch("gunupdown", TouchPhase.Ended);
		Touch("gun_rotate", TouchPhase.Stationary, 50);
		Assert.Equal(-1f, TouchControl.gunrotatevalue);
		Touch("turret_rotate", TouchPhase.Stationary, 10);
		Assert.Equal(-0.4f, TouchControl.turret_rotate_value, 3);
	}

	[Fact]
	public void ShootFiresWithItsSoundAndZoomSwapsTheCameras()
	{
		GameObject zoom = controls.zoomcamera.gameObject;
		Assert.False(zoom.activeSelf);
		Touch("shoot_texture", TouchPhase.Ended);
		Assert.True(TouchControl.is_shoot);
		Assert.Same(CheckPointManager.tankfireclip, CheckPointManager.tankfiresource.clip);
		Assert.Equal("TankFire", CheckPointManager.tankfireclip.name);

		// Zoom swaps the active camera and shows the laser, and the fire source then sits on the
		// zoom camera.
		Touch("zoom_texture", TouchPhase.Ended);
		Host.Frame();
		Assert.True(zoom.activeSelf);
		Assert.False(controls.maincamera.gameObject.activeSelf);
		Assert.True(controls.laserobject.gameObject.activeSelf);
		Assert.Equal("zoom_in", Button("zoom_texture").texture.name);
		Touch("shoot_texture", TouchPhase.Ended);
		Assert.Same(zoom, CheckPointManager.tankfiresource.gameObject);
	}

	[Fact]
	public void PauseHidesTheListAndResumeBringsItBack()
	{
		Assert.False(controls.pausewindow.gameObject.activeSelf);
		// Pausing hides the play window and HUD and blanks the timer. Resuming is a mouse press,
		// and it restores both windows and the HUD.
		Touch("pauseguitxture", TouchPhase.Ended);
		Assert.True(TouchControl.is_pause);
		Assert.True(controls.pausewindow.gameObject.activeSelf);
		Assert.False(controls.playwindow.gameObject.activeSelf);
		Assert.False(controls.objects[0].activeSelf);
		Assert.Equal(string.Empty, controls.timertext.text);

		Click("resumeguitexture");
		Assert.False(TouchControl.is_pause);
		Assert.False(controls.pausewindow.gameObject.activeSelf);
		Assert.True(controls.playwindow.gameObject.activeSelf);
		Assert.True(controls.objects[0].activeSelf);
	}

	[Fact]
	public void ReplayReloadsTheLevelAndBothMenusLoadLevelSelection()
	{
		TouchControl first = controls;
		Click("replayguitexture");
		Assert.Equal("replay_down", Button("replayguitexture").texture.name);
		Host.Run(0.6f);
		Assert.Equal(scene, Application.loadedLevel);
		// Unity's overloaded equality reports the controls destroyed by the reload as null.
		Assert.True(first == null);

		foreach (string menu in new[] { "menuguiteture", "pausemenuguitexture" })
		{
			Host.Load(scene);
			Host.Frame();
			Click(menu);
			RunUntil(() => Application.loadedLevel == Scenes.LevelSelection, 0.6f);
		}
	}

	[Fact]
	public void ShadowPlaneIsClonedUnderTheCentre()
	{
		Transform centre = GameObject.FindGameObjectWithTag("Center").transform;
		Assert.Same(centre, controls.shadow_plane_2.parent);
		Assert.Equal(-0.7103502f, controls.shadow_plane_2.localPosition.y);
		Assert.Equal(controls.x, controls.shadow_plane_2.localPosition.x);
	}

	[Fact]
	public void OnlyTheCurrentCheckpointAndItsEnemiesShowUntilTheyAreDestroyed()
	{
		Host.Frame();
		Assert.True(checkpoints.checkpoint[0].gameObject.activeSelf);
		Assert.False(checkpoints.checkpoint[1].gameObject.activeSelf);
		Assert.True(enemies[0].activeSelf && enemies[1].activeSelf);
		Assert.False(enemies[2].activeSelf || enemies[3].activeSelf);
		Assert.False(checkpoints.checkpoint[1].GetComponent<ArrowPanelAnimation>().enabled);
		Assert.Equal("ENEMY 4\n\nCHECKPOINT 1/2", checkpoints.enemyrtextmesh.text);

		Object.Destroy(enemies[0]);
		Object.Destroy(enemies[1]);
		// Destroying checkpoint 0's enemies does nothing while paused. Unpausing advances to
		// checkpoint 1, swaps which checkpoint and enemies are active, and updates the label to
		// 2/2.
		TouchControl.is_pause = true;
		Host.Frames(5);
		Assert.Equal(0, GameManager.current_checkpoint);
		Assert.True(checkpoints.checkpoint[0].gameObject.activeSelf);

		TouchControl.is_pause = false;
		Host.Frames(5);
		Assert.Equal(1, GameManager.current_checkpoint);
		Assert.False(checkpoints.checkpoint[0].gameObject.activeSelf);
		Assert.True(checkpoints.checkpoint[1].gameObject.activeSelf);
		Assert.True(enemies[2].activeSelf && enemies[3].activeSelf);
		Assert.Equal("ENEMY 4\n\nCHECKPOINT 2/2", checkpoints.enemyrtextmesh.text);
	}

	[Fact]
	public void ParkingWithinTenOfAllFourSlotsClearsTheLevelOnce()
	{
		PlayerData.SetLevel(scene);
		Transform tank = GameObject.FindGameObjectWithTag("Center").transform;
		// frslot at (106, 0, 0) is 11 away, over ten, so nothing parks. Moved back to (100, 0, 5),
		// it is 7.07 away, so all four slots are in range.
		tank.position = new Vector3(95f, 0f, 0f);
		parking.frslot.position = new Vector3(106f, 0f, 0f);
		Host.Frames(5);
		Assert.False(parking.is_parked);

		parking.frslot.position = new Vector3(100f, 0f, 5f);
		Host.Frame();
		Assert.True(parking.is_parked);
		Assert.True(GameManager.is_level_cleared);
		Assert.True(tank.parent.rigidbody.isKinematic);
		Assert.Equal(scene + 1, PlayerData.getLevel());
		// The scene holds for 0.4 s, then loads SceneCount - 2 within 0.2 s. Progress is still
		// scene+1 afterwards, so it was saved only once.
		Host.Run(0.4f);
		Assert.Equal(scene, Application.loadedLevel);
		RunUntil(() => Application.loadedLevel == Host.SceneCount - 2, 0.2f);
		Assert.Equal(scene + 1, PlayerData.getLevel());
	}
}

public class TankSelectionTests : GameTest
{
	Slider slider;

	public TankSelectionTests()
	{
		Open(() =>
		{
			// Four anchors sit at x 0, 10, 20 and 30, each paired with a tank, for modes ONE to
			// FOUR.
			slider = Scenes.Camera().AddComponent<Slider>();
			for (int i = 1; i <= 4; i++)
			{
				Transform anchor = new GameObject("Anchor" + i).transform;
				anchor.position = new Vector3(10f * (i - 1), 0f, 0f);
				Scenes.Set(slider, "transform" + i, anchor);
				Scenes.Set(slider, "Tank_" + i, new GameObject("Tank" + i).transform);
			}
			slider.forward_gui_texture = Scenes.Button("Forward", 1100f, 300f);
			slider.backward_gui_texture = Scenes.Button("Backward", 20f, 300f);
			slider.playguitexture = Scenes.Button("Play", 560f, 40f);
			slider.menuguitexture = Scenes.Button("Menu", 20f, 600f);
			slider.right_down_texture = Scenes.Tex("forward_down");
			slider.left_down_texture = Scenes.Tex("backward_down");
			slider.playdowntexture = Scenes.Tex("play_down");
			slider.menudowntexture = Scenes.Tex("menu_down");
			slider.speed = 5f;
		});
		Host.Frame();
	}

	[Fact]
	public void ArrowsStepTheModeWithinOneToFourAndTheCameraEasesToItsAnchor()
	{
		// A press steps the mode at once and shows the down texture. After one frame the camera
		// stands at x 1 of the way to 10, and it settles at 10 within 2 s.
		Down(Scenes.Centre(slider.forward_gui_texture));
		Assert.Equal(Slider.SLIDER_MODE.TWO, slider.mode);
		Assert.Equal("forward_down", slider.forward_gui_texture.texture.name);
		Assert.Equal(1f, slider.transform.position.x, 4);
		Up(Scenes.Centre(slider.forward_gui_texture));
		Assert.Equal("Forward", slider.forward_gui_texture.texture.name);
		Host.Run(2f);
		Assert.Equal(10f, slider.transform.position.x, 1);

		// Three more presses from TWO stop at FOUR, and three backward presses from THREE stop at
		// ONE, so the mode never leaves ONE to FOUR.
		for (int i = 0; i < 3; i++) Press(slider.forward_gui_texture);
		Assert.Equal(Slider.SLIDER_MODE.FOUR, slider.mode);
		Down(Scenes.Centre(slider.backward_gui_texture));
		Assert.Equal(Slider.SLIDER_MODE.THREE, slider.mode);
		Assert.Equal("backward_down", slider.backward_gui_texture.texture.name);
		for (int i = 0; i < 3; i++) Press(slider.backward_gui_texture);
		Assert.Equal(Slider.SLIDER_MODE.ONE, slider.mode);
		Host.Run(3f);
		Assert.Equal(0f, slider.transform.position.x, 1);
	}

	[Fact]
	public void PlayLeadsThroughTheLoaderToTheLevelSelectionAndMenuToTheSplashScreen()
	{
		Press(slider.playguitexture);
		Assert.Equal("play_down", slider.playguitexture.texture.name);
		RunUntil(() => GameObject.Find("Preloader") != null, 0.6f);
		RunUntil(() => Application.loadedLevel == Scenes.LevelSelection, 10f);
		Host.Frame();
		Assert.Null(GameObject.Find("Preloader"));
		// Unity's bool conversion is false for the destroyed slider.
		Assert.False(slider);

		// SceneCount - 1 is expected to be the scene Open built, so reloading it runs the builder
		// again and reassigns slider.
		Host.Load(Host.SceneCount - 1);
		Host.Frame();
		Press(slider.menuguitexture);
		RunUntil(() => Application.loadedLevel == Scenes.SplashScreen, 0.6f);
	}
}
