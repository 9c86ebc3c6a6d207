using Xunit;

public class PlayerDataTests : GameTest
{
	[Fact]
	public void FirstTimeIsAlwaysSavedAndLaterOnlyAFasterOne()
	{
		PlayerData.SaveOperation(GameManager.LEVEL.TWO, 42.5f);
		Assert.Equal(42.5f, PlayerData.getTimeOperation(GameManager.LEVEL.TWO));
		// A slower 45 is dropped; saving the same 42.5 again leaves it unchanged.
		PlayerData.SaveOperation(GameManager.LEVEL.TWO, 45f);
		PlayerData.SaveOperation(GameManager.LEVEL.TWO, 42.5f);
		Assert.Equal(42.5f, PlayerData.getSecondLevelTime());
		PlayerData.SaveOperation(GameManager.LEVEL.TWO, 40.1f);
		Assert.Equal(40.1f, PlayerData.getSecondLevelTime());
		Assert.Equal(0f, PlayerData.getFirstLevelTime());
	}

	[Fact]
	public void LevelsAndScenesMapBothWaysAndTheLastLevelLeadsBackToTheFirst()
	{
		// Scene index is level number plus 2; scene 1, below level one, maps to level one, and the
		// level after FIFTY wraps to ONE.
		Assert.Equal(3, PlayerData.getCurrentLevel(GameManager.LEVEL.ONE));
		Assert.Equal(22, PlayerData.getCurrentLevel(GameManager.LEVEL.TWENTY));
		Assert.Equal(GameManager.LEVEL.ONE, PlayerData.getLevelMode(3));
		Assert.Equal(GameManager.LEVEL.TWENTY, PlayerData.getLevelMode(22));
		Assert.Equal(GameManager.LEVEL.ONE, PlayerData.getLevelMode(1));
		Assert.Equal(GameManager.LEVEL.TWO, PlayerData.getCurrentNextLevel(GameManager.LEVEL.ONE));
		Assert.Equal(GameManager.LEVEL.ONE, PlayerData.getCurrentNextLevel(GameManager.LEVEL.FIFTY));
	}
}
