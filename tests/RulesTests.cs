/*
 * Tests rules that need no scene: the per-level enemy table, saving stars and the unlock level in
 * PlayerPrefs, and the setup done by ManagerGame.restart.
 */
using UnityEngine;
using Xunit;

public class RulesTests
{
	[Fact]
	public void LevelTableGivesFourKindsAndNothingOutsideOneToTwenty ()
	{
		DefineLevelItem[] level2 = DefineLevel.getDefineLevelByLevel (2);
		Assert.Equal (4, level2.Length);
		Assert.Equal (new[] { 10, 5, 0, 0 }, System.Array.ConvertAll (level2, i => i.TOTAL_ENEMY));
		Assert.Equal (2, level2 [1].LIMIT_ENEMY_ACTIVE);
		Assert.Equal (3f, level2 [1].TIMEDELAY_ADD_ENEMY);
		// Level 21 still returns entries, but each one has zero total and zero limit.
		Assert.All (DefineLevel.getDefineLevelByLevel (21), i => Assert.Equal (0, i.TOTAL_ENEMY + i.LIMIT_ENEMY_ACTIVE));
	}

	[Fact]
	public void StarsAndUnlocksAreKeptPerLevel ()
	{
		UnityHost.Reset ();
		// Arguments are stars first, then level, so 2 stars are stored under level 3's key.
		Constant.setStarForLevel (2, 3);
		Constant.setLevelUnLock (4);
		Assert.Equal (2, PlayerPrefs.GetInt ("KEY_STAR_LEVEL_3"));
		Assert.Equal (4, PlayerPrefs.GetInt (Constant.KEY_LEVEL_UNLOCK));
		Assert.True (Constant.isLevelUnlock (4));
		Assert.False (Constant.isLevelUnlock (3));
	}

	[Fact]
	public void RestartSetsTheLevelAndCountsKindsToBeat ()
	{
		ManagerGame.restart (2);
		Assert.Equal (2, ManagerGame.levelCurrent);
		// TOTALCOMPLETED is 2 for level 2, which has two kinds with nonzero totals (10 and 5).
		Assert.Equal (2, ManagerGame.TOTALCOMPLETED);
		Assert.Equal (10, ManagerGame.mDefineLevel [0].TOTAL_ENEMY);
	}
}
