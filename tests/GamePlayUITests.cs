/*
 * Drives the second level's gameplay buttons with screen taps and checks the shared flags, button
 * textures, pause text and time scale that the taps change. Each test starts from the level the
 * constructor loads, with a 30-second target. Taps go through GameTest's Tap. Tap presses the
 * mouse at the button's screen point and runs one frame without releasing it.
 */
using UnityEngine;
using Xunit;

public class GamePlayUITests : GameTest
{
	GameObject pauseText;

	public GamePlayUITests()
	{
		// Set before Host.Load so the loaded level starts with a 30-second target instead of the
		// base class's zero.
		Manager.targetseconds = 30;
		Host.Load(Scenes.SecondLevel);
		// Looked up before the extra frame. The tests expect the text to be inactive by then, and
		// FindGameObjectWithTag only finds active objects.
		pauseText = GameObject.FindGameObjectWithTag("PauseText");
		Host.Frame();
	}

	static void TapButton(string name) { Tap(GameObject.Find(name).transform.position); }

	/// <summary>
	/// Reads the name of the texture on the object's material, which is how the tests see a
	/// button's pressed or toggled look.
	/// </summary>
	static string Shown(string name) { return GameObject.Find(name).renderer.material.mainTexture.name; }

	[Fact]
	public void SoundButtonTogglesSoundAndItsTexture()
	{
		TapButton("Sound");
		Assert.False(GamePlayManager.is_sound);
		Assert.Equal("sound_off", Shown("Sound"));
		TapButton("Sound");
		Assert.True(GamePlayManager.is_sound);
		Assert.Equal("sound_on", Shown("Sound"));
	}

	[Fact]
	public void PauseStopsTimeAndRefusesRefreshAndHomeUntilPressedAgain()
	{
		Assert.False(pauseText.activeSelf);
		TapButton("Pause");
		// Pause state, text and time scale are checked only after one more frame has run.
		Host.Frame();
		Assert.True(GamePlayManager.is_pause);
		Assert.True(pauseText.activeSelf);
		Assert.Equal("pause_down", Shown("Pause"));
		Assert.Equal(0f, Time.timeScale);

		// While paused, taps on Refresh, Home and Sound must leave their textures and the sound
		// flag unchanged.
		TapButton("Refresh");
		TapButton("Home");
		TapButton("Sound");
		Assert.Equal("refresh", Shown("Refresh"));
		Assert.Equal("home", Shown("Home"));
		Assert.True(GamePlayManager.is_sound);

		TapButton("Pause");
		Host.Frame();
		Assert.False(GamePlayManager.is_pause);
		Assert.False(pauseText.activeSelf);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void RefreshReloadsTheLevel()
	{
		Manager first = Find<Manager>("Manager");
		TapButton("Refresh");
		Assert.Equal("refresh_down", Shown("Refresh"));
		// Allows 0.6 s of simulated time for the reload. Afterwards the old Manager compares equal
		// to null, because Unity's == reports destroyed objects as null.
		Host.Run(0.6f);
		Assert.True(first == null);
		Assert.NotNull(GameObject.Find("Manager"));
		Assert.Equal(Scenes.SecondLevel, Application.loadedLevel);
	}

	[Fact]
	public void HomeLoadsLevelSelection()
	{
		TapButton("Home");
		Assert.Equal("home_down", Shown("Home"));
		// RunUntil fails the test if level selection is not loaded within 0.6 s.
		RunUntil(() => Application.loadedLevel == Scenes.LevelSelection, 0.6f);
	}
}
