/*
 * Drives the level selection scene through saved progress and taps, then checks tile textures,
 * best-time labels, the seconds passed to the manager and the preloader the scene adds. Progress
 * is a scene index: level N is scene N+2, so saved progress P opens tiles 1 to P-2.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests : GameTest
{
	static Texture Shown(int level) { return GameObject.Find("Level" + level + "Button").renderer.material.mainTexture; }

	/// <summary>
	/// Progress is saved before the load so the scene can read it on its first frame.
	/// </summary>
	static void OpenSelection(int progress)
	{
		PlayerData.SetLevel(progress);
		Host.Load(Scenes.LevelSelection);
		Host.Frame();
	}

	[Fact]
	public void SavedProgressOpensTheMatchingTilesAndBestTimesShowToTwoPlaces()
	{
		PlayerData.setFirstLevelTime(12.347f);
		// Progress 5 opens levels 1 to 3. The time 12.347 is rounded to "12.35", and a level with
		// no saved time shows "0:00".
		OpenSelection(5);
		Assert.Equal("level1", Shown(1).name);
		Assert.Equal("level2", Shown(2).name);
		Assert.Equal("level3", Shown(3).name);
		Assert.Equal("locked", Shown(4).name);
		Assert.Equal("12.35", Find<TextMesh>("Time1").text);
		Assert.Equal("0:00", Find<TextMesh>("Time2").text);
	}

	[Fact]
	public void FirstRunSavesProgressWithOnlyLevelOneOpen()
	{
		OpenSelection(0);
		// Zero progress is replaced by and saved as 3, the scene of level 1.
		Assert.Equal(3, PlayerData.getLevel());
		Assert.Equal("level1", Shown(1).name);
		Assert.Equal("locked", Shown(2).name);
	}

	[Fact]
	public void TappingAnOpenTileHighlightsItAndLoadsThePreloaderWithItsLevel()
	{
		OpenSelection(4);
		// seconds is zero-based, so index 1 belongs to tile 2.
		Find<LevelSelectionManager>("LevelSelectionManager").seconds[1] = 42;
		Tap(Scenes.TilePosition(2));
		Assert.Equal("level2_glow", Shown(2).name);
		Assert.Equal(42, Manager.targetseconds);
		// The preloader appears between 0.4 and 0.6 s after the tap and carries scene 4 for level
		// 2.
		Host.Run(0.4f);
		Assert.Null(GameObject.Find("Preloader"));
		Host.Run(0.2f);
		Assert.Equal(4, Preloader.level_int);
		Assert.NotNull(GameObject.Find("Preloader"));
	}

	[Fact]
	public void ProgressPastLevelTwentyOpensTheLaterTilesAndLeavesTheEarlierOnes()
	{
		// Progress 23 opens tiles up to level 21, and tapping that tile hands on scene 23.
		OpenSelection(23);
		Assert.Equal("level2", Shown(2).name);
		Assert.Equal("level20", Shown(20).name);
		Assert.Equal("level21", Shown(21).name);
		Tap(Scenes.TilePosition(21));
		Assert.Equal("level21_glow", Shown(21).name);
		Host.Run(0.6f);
		Assert.Equal(23, Preloader.level_int);
	}

	[Fact]
	public void TappingALockedTileDoesNothing()
	{
		OpenSelection(3);
		Tap(Scenes.TilePosition(2));
		Host.Run(1f);
		Assert.Equal("locked", Shown(2).name);
		Assert.Equal(0, Manager.targetseconds);
		Assert.Null(GameObject.Find("Preloader"));
	}

	[Fact]
	public void MenuButtonSendsLevelZeroLoadsThePreloaderAndStopsSwiping()
	{
		Preloader.level_int = 7;
		OpenSelection(3);
		Assert.True(LevelSelectionManager.is_swipe_on);
		Down(Scenes.Centre(Find<GUITexture>("MenuButton")));
		Assert.False(LevelSelectionManager.is_swipe_on);
		Assert.False(Find<Swipe>("SwipeTest").enabled);
		Host.Run(0.6f);
		Assert.Equal(0, Preloader.level_int);
		Assert.NotNull(GameObject.Find("Preloader"));
	}
}
