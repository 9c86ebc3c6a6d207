/*
 * Checks how best times are saved and how level enum values map to scene indices, where level N is
 * scene N+2. A best time only gets lower, and each level keeps its own slot.
 */
using Xunit;

public class PlayerDataTests : GameTest
{
	[Fact]
	public void FirstTimeIsAlwaysSavedAndLaterOnlyAFasterOne()
	{
		PlayerData.SaveOperation(GameManager.LEVEL.TWO, 42.5f);
		Assert.Equal(42.5f, PlayerData.getTimeOperation(GameManager.LEVEL.TWO));
		// 45 is slower than the saved time and the second 42.5 only equals it, so neither replaces
		// it. Only 40.1 does, and level one's time stays at zero throughout.
		PlayerData.SaveOperation(GameManager.LEVEL.TWO, 45f);
		PlayerData.SaveOperation(GameManager.LEVEL.TWO, 42.5f);
		Assert.Equal(42.5f, PlayerData.getSecondLevelTime());
		PlayerData.SaveOperation(GameManager.LEVEL.TWO, 40.1f);
		Assert.Equal(40.1f, PlayerData.getSecondLevelTime());
		Assert.Equal(0f, PlayerData.getFirstLevelTime());
	}

	[Fact]
	public void LevelsAndScenesMapBothWaysAndTheLastLevelStaysTheHighest()
	{
		Assert.Equal(3, PlayerData.getCurrentLevel(GameManager.LEVEL.ONE));
		Assert.Equal(22, PlayerData.getCurrentLevel(GameManager.LEVEL.TWENTY));
		Assert.Equal(32, PlayerData.getCurrentLevel(GameManager.LEVEL.THIRTY));
		Assert.Equal(52, PlayerData.getCurrentLevel(GameManager.LEVEL.FIFTY));
		Assert.Equal(GameManager.LEVEL.ONE, PlayerData.getLevelMode(3));
		Assert.Equal(GameManager.LEVEL.TWENTY, PlayerData.getLevelMode(22));
		Assert.Equal(GameManager.LEVEL.THIRTY, PlayerData.getLevelMode(32));
		Assert.Equal(GameManager.LEVEL.FIFTY, PlayerData.getLevelMode(52));
		// Scene 1 lies below the first level and still maps to ONE.
		Assert.Equal(GameManager.LEVEL.ONE, PlayerData.getLevelMode(1));
		Assert.Equal(GameManager.LEVEL.TWO, PlayerData.getCurrentNextLevel(GameManager.LEVEL.ONE));
		Assert.Equal(GameManager.LEVEL.THIRTYONE, PlayerData.getCurrentNextLevel(GameManager.LEVEL.THIRTY));
		// FIFTY has no next level and returns itself.
		Assert.Equal(GameManager.LEVEL.FIFTY, PlayerData.getCurrentNextLevel(GameManager.LEVEL.FIFTY));
	}
}
