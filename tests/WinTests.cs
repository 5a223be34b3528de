/*
 * Tests winning a level: stars, the unlock and the tank upgrade carried to the next level, and
 * that a replay does not lower stored stars.
 */
using UnityEngine;
using Xunit;

public class WinTests
{
	[Fact]
	public void KillingEveryTankSavesStarsUnlocksAndCarriesPowerUps ()
	{
		ManagerPlayer player = Level.Start (1);
		Game.Wait (0.1f);
		player.TankLevelUP ();
		// Runs up to 600 steps of 0.1 s (60 s) while Level_1 is loaded, freezing and shooting each
		// live Enemy_1 on every step.
		for (int i = 0; i < 600 && Application.loadedLevelName == "Level_1"; i++) {
			Game.Wait (0.1f);
			foreach (Enemy_1 tank in Level.All<Enemy_1> ()) {
				tank.setStopMove (true);
				Level.Shoot (tank.transform, player);
			}
		}
		Assert.Equal ("Congratulations", Application.loadedLevelName);
		Assert.Equal (3, PlayerPrefs.GetInt ("KEY_STAR_LEVEL_1"));
		Assert.Equal (2, PlayerPrefs.GetInt (Constant.KEY_LEVEL_UNLOCK));
		Assert.Equal (2, ManagerGame.levelCurrent);

		Game.Find<ManagerCongratulations> ().Next ();
		Game.Wait (0.6f);
		Assert.Equal ("Level_2", Application.loadedLevelName);
		// The upgrade from TankLevelUP carries into Level_2.
		Assert.True (Game.Find<ManagerPlayer> ().TankLevel2.activeSelf);
	}

	[Fact]
	public void StarsRiseOnlyOnReplayOfAnUnlockedLevel ()
	{
		Level.Start (2);
		Constant.setLevelUnLock (2);
		// This stores 3 stars for level 2, since stars come first; finishing with newStar = 1
		// still leaves 3, and two CompletedEnemy calls match level 2's two kinds.
		Constant.setStarForLevel (3, 2);
		Game.Wait (0.1f);
		ManagerGame.newStar = 1;
		ManagerGame.CompletedEnemy ();
		ManagerGame.CompletedEnemy ();
		Game.Wait (1f);
		Assert.Equal (3, PlayerPrefs.GetInt ("KEY_STAR_LEVEL_2"));
		Assert.Equal ("Congratulations", Application.loadedLevelName);
	}
}
