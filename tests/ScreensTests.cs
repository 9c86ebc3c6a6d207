/*
 * Walks the splash, preloader, level complete and level failed screens by pressing their GUI
 * textures and running host frames. Each button is expected to set Preloader.level_int and add the
 * preloader on top of the current scene. The preloader then grows its bar, cycles its textures and
 * loads that scene once the host has it.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ScreensTests : GameTest
{
	[Fact]
	public void SplashStartButtonGlowsOnPressAndAddsThePreloaderOnRelease()
	{
		Host.Load(Scenes.SplashScreen);
		Host.Frame();
		GUITexture start = Find<GUITexture>("StartButton");
		Texture normal = start.texture;
		Down(Scenes.Centre(start));
		Assert.Equal("start_glow", start.texture.name);

		// Releasing on the button restores its texture and sets level 1. The preloader joins on
		// the next frame while the splash stays loaded.
		Up(Scenes.Centre(start));
		Assert.Same(normal, start.texture);
		Assert.Equal(1, Preloader.level_int);
		Host.Frame();
		Assert.NotNull(GameObject.Find("Preloader"));
		Assert.NotNull(GameObject.Find("StartButton"));
	}

	[Fact]
	public void SplashReleaseOffTheButtonLoadsNothingAndEscapeQuits()
	{
		Host.Load(Scenes.SplashScreen);
		Host.Frame();
		GUITexture start = Find<GUITexture>("StartButton");
		Down(Scenes.Centre(start));
		// Releasing at (5, 5), off the button, cancels the press.
		Up(new Vector2(5f, 5f));
		Host.Frames(3);
		Assert.Null(GameObject.Find("Preloader"));
		Assert.Equal(0, Preloader.level_int);
		Assert.False(Host.HasQuit);

		Host.KeyDown(KeyCode.Escape);
		Host.Frame();
		Assert.True(Host.HasQuit);
	}

	[Fact]
	public void LoadingBarGrowsShowsPercentCyclesTexturesThenLoadsTheLevel()
	{
		Preloader.level_int = Scenes.LevelSelection;
		Host.Load(Scenes.Preloader);
		Preloader loader = Find<Preloader>("Preloader");
		Host.Frames(8);
		// After 8 frames the bar stands at a quarter and the label reads "25 %".
		Assert.Equal(0.25f, loader.preloaderpivot.localScale.x);
		Assert.Equal("25 %", loader.text.text);
		HashSet<Texture> shown = new HashSet<Texture>();
		// Within twenty frames, every texture in loader.texture must be shown at least once.
		for (int frame = 0; frame < 20; frame++, Host.Frame()) shown.Add(loader.preloadermaterial.mainTexture);
		Assert.True(shown.SetEquals(loader.texture));

		RunUntil(() => Application.loadedLevel == Scenes.LevelSelection, 2f);
		Assert.True(loader == null);
		Assert.Null(GameObject.Find("Preloader"));

		// A level index equal to SceneCount has no scene yet, so the preloader keeps waiting. Once
		// a scene is registered, it loads within 0.1 s.
		Preloader.level_int = Host.SceneCount;
		Host.Load(Scenes.Preloader);
		Host.Run(2f);
		Assert.Equal(Scenes.Preloader, Application.loadedLevel);
		Host.RegisterScene("Streamed", () => Scenes.Camera());
		RunUntil(() => Application.loadedLevel == Preloader.level_int, 0.1f);
	}

	static void OpenScreen(int scene)
	{
		Host.Load(scene);
		Host.Frame();
	}

	[Fact]
	public void WinScreenShowsTheSavedTimeAndOnlyTheFirstButtonActs()
	{
		Preloader.level_int = Scenes.FirstLevel;
		PlayerData.setFirstLevelTime(12.347f);
		OpenScreen(Scenes.LevelComplete);
		Assert.Equal("12.35", Find<TextMesh>("Time").text);

		// The first press wins. Menu keeps its normal texture, and only Next's target,
		// SecondLevel, is handed on.
		Press(Find<GUITexture>("Next"));
		Assert.Equal("next_down", Find<GUITexture>("Next").texture.name);
		Press(Find<GUITexture>("Menu"));
		Assert.Equal("Menu", Find<GUITexture>("Menu").texture.name);
		Host.Run(0.6f);
		Assert.Equal(Scenes.SecondLevel, Preloader.level_int);
		Assert.NotNull(GameObject.Find("Preloader"));
		Assert.Equal(Scenes.LevelComplete, Application.loadedLevel);

		// Scene 33 is level 31, so its saved 75.5 is shown as "75.5", with no padding to two
		// places.
		Preloader.level_int = 33;
		PlayerData.setThirtyOneLevelTime(75.5f);
		OpenScreen(Scenes.LevelComplete);
		Assert.Equal("75.5", Find<TextMesh>("Time").text);
	}

	[Fact]
	public void WinScreenReplayAddsThePreloaderForTheSameLevelAndMenuReturnsToSelection()
	{
		Preloader.level_int = Scenes.FirstLevel;
		OpenScreen(Scenes.LevelComplete);
		Press(Find<GUITexture>("Replay"));
		Host.Run(0.6f);
		Assert.Equal(Scenes.FirstLevel, Preloader.level_int);
		Assert.NotNull(GameObject.Find("Preloader"));

		OpenScreen(Scenes.LevelComplete);
		Press(Find<GUITexture>("Menu"));
		// Menu loads the selection directly, with no preloader in between.
		RunUntil(() => Application.loadedLevel == Scenes.LevelSelection, 0.6f);
	}

	[Fact]
	public void FailScreenReplayAddsThePreloaderAndMenuReturnsToSelection()
	{
		Preloader.level_int = Scenes.SecondLevel;
		OpenScreen(Scenes.LevelFailed);
		Press(Find<GUITexture>("Replay"));
		// As on the win screen, a Menu press after Replay is ignored.
		Press(Find<GUITexture>("Menu"));
		Host.Run(0.6f);
		Assert.Equal(Scenes.SecondLevel, Preloader.level_int);
		Assert.NotNull(GameObject.Find("Preloader"));
		Assert.Equal(Scenes.LevelFailed, Application.loadedLevel);

		OpenScreen(Scenes.LevelFailed);
		Press(Find<GUITexture>("Menu"));
		RunUntil(() => Application.loadedLevel == Scenes.LevelSelection, 0.6f);
	}
}
