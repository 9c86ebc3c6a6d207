/*
 * Plays the first and second rescue levels on the engine host and checks how winning and losing
 * change the loaded scene, the saved progress and the saved level times. Play sets the shared
 * target seconds, the preloader's level index and the saved progress before loading, so the level
 * starts with those values.
 */
using UnityEngine;
using Xunit;

public class RescueLevelTests : GameTest
{
	static void Play(int scene, int progress, int targetSeconds = 30)
	{
		Manager.targetseconds = targetSeconds;
		Preloader.level_int = scene;
		// Progress is the saved level reached, which lets the tests see whether a win raises it.
		PlayerData.SetLevel(progress);
		Host.Load(scene);
	}

	[Fact]
	public void WonOnceEveryCharacterHasBeenOnTheGroundForASecond()
	{
		Play(Scenes.FirstLevel, 3);
		Host.Frame();
		// One frame after loading, two characters already count as safe.
		Assert.Equal(2, Manager.safecount);
		Host.Run(1.4f);
		// After 1.4 s the count is still 2 and the level is still loaded. The win must then follow
		// within 2 more seconds.
		Assert.Equal(2, Manager.safecount);
		Assert.Equal(Scenes.FirstLevel, Application.loadedLevel);
		RunUntil(() => Application.loadedLevel == Scenes.LevelComplete, 2f);
		// Winning at progress 3 raises it to 4, and the first-level time saved lies between 1.4
		// and 2 s.
		Assert.Equal(4, PlayerData.getLevel());
		Assert.InRange(PlayerData.getFirstLevelTime(), 1.4f, 2f);
	}

	[Fact]
	public void WinningAnEarlierLevelSavesItsTimeButLeavesProgress()
	{
		Play(Scenes.FirstLevel, 6);
		RunUntil(() => Application.loadedLevel == Scenes.LevelComplete, 3f);
		// Progress 6 is past this level, so the win keeps 6 while still storing a time.
		Assert.Equal(6, PlayerData.getLevel());
		Assert.True(PlayerData.getFirstLevelTime() > 0f);
	}

	[Fact]
	public void LostWhenTheLifeBarRunsOutWithTheFairyShownFirst()
	{
		Play(Scenes.SecondLevel, 4);
		Host.Frame();
		LifeBar bar = Find<LifeBar>("LifeBar");
		// After 10 s the fairy plate is still hidden and the game is not yet over.
		Host.Run(10f);
		Assert.False(bar.angelplate.gameObject.activeSelf);
		Assert.Equal(Scenes.SecondLevel, Application.loadedLevel);
		Assert.False(GamePlayManager.is_gameover);
		RunUntil(() => GamePlayManager.is_gameover, 10f);
		Assert.True(bar.transform.localScale.x <= 0f);
		Assert.True(bar.angelplate.gameObject.activeSelf);
		// At game over the fairy plate is shown and parented under safetransform.
		Assert.Same(bar.safetransform, bar.angelplate.parent);
		RunUntil(() => Application.loadedLevel == Scenes.LevelFailed, 1f);
		// A loss stores no time for the level and leaves progress at 4.
		Assert.Equal(0f, PlayerData.getSecondLevelTime());
		Assert.Equal(4, PlayerData.getLevel());
	}

	[Fact]
	public void LostWhenTheClockPassesTheTargetSeconds()
	{
		// With a 1-second target, the game is not yet over at 1.5 s, but the failed scene must
		// load within 1.5 s more.
		Play(Scenes.SecondLevel, 4, 1);
		Host.Run(1.5f);
		Assert.False(GamePlayManager.is_gameover);
		RunUntil(() => Application.loadedLevel == Scenes.LevelFailed, 1.5f);
	}
}
