/*
 * Tests what shells hit on level 1: bricks, stones, the border, other shells, tanks and the eagle.
 * At() finds a live object by exact name and position, so the tests rely on a Brick at (-2, 2) and
 * a Stone at (0, 0).
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShotTests
{
	static GameObject At (string name, float x, float y)
	{
		return UnityHost.LiveComponents (typeof(Transform)).Select (t => t.gameObject)
			.First (g => g.name == name && g.transform.position.x == x && g.transform.position.y == y);
	}

	[Fact]
	public void PlayerShellsBreakBricksStopOnStoneBordersAndEnemyShells ()
	{
		ManagerPlayer player = Level.Start (1);
		Game.Wait (0.1f);
		GameObject brick = At ("Brick", -2, 2);
		// The player sits 1.5 below the brick; within 0.3 s both the brick and the shell are gone.
		player.transform.position = new Vector3 (-2, 0.5f, 0);
		player.Fire ();
		Game.Wait (0.3f);
		Assert.True (brick == null);
		Assert.Empty (Level.All<Fire1> ());

		// The same shot at a stone removes the shell but leaves the stone.
		GameObject stone = At ("Stone", 0, 0);
		player.transform.position = new Vector3 (0, -1.5f, 0);
		player.Fire ();
		Game.Wait (0.3f);
		Assert.True (stone != null);
		Assert.Empty (Level.All<Fire1> ());

		// From (5.5, 5.5) the shell reaches the border and is removed.
		player.transform.position = new Vector3 (5.5f, 5.5f, 0);
		player.Fire ();
		Game.Wait (0.3f);
		Assert.Empty (Level.All<Fire1> ());

		GameObject prefab = Game.Find<ManagerEnemy_1> ().Enemy.GetComponent<Enemy_1> ().Fire_Enemy_1;
		// An enemy shell 1.5 above the player meets the player's shell, and both are removed.
		Object.Instantiate (prefab, new Vector3 (5.5f, 5.5f, 0), prefab.transform.rotation);
		player.transform.position = new Vector3 (5.5f, 4, 0);
		player.Fire ();
		Game.Wait (0.2f);
		Assert.Empty (Level.All<Fire1> ());
		Assert.Empty (Level.All<Fire_Enemy_1> ());
	}

	[Fact]
	public void APlayerShellKillsATankWhichLeavesItsItem ()
	{
		ManagerPlayer player = Level.Start (1);
		Game.Wait (2.05f);
		// Finds the first seed whose first Range(0, Constant.MAX_HASITEM) draw is 0, then
		// re-seeds, because the loop's own check used up that draw; the next tank is then expected
		// to carry an item, shown by Led.
		int seed = 0;
		do {
			UnityEngine.Random.InitState (++seed);
		} while (UnityEngine.Random.Range (0, Constant.MAX_HASITEM) != 0);
		UnityEngine.Random.InitState (seed);
		Game.Wait (2f);
		Enemy_1 tank = Game.Find<Enemy_1> ();
		// setStopMove(true) holds the tank for Level.Shoot, and the explosion sound is paused so
		// isPlaying afterwards proves the kill started it.
		tank.setStopMove (true);
		Assert.True (tank.Led.activeSelf);
		Game.Find<ManagerAudioPlay> ().Explosion.Pause ();

		Level.Shoot (tank.transform, player);
		Assert.True (tank == null);
		Assert.True (Game.Find<ManagerAudioPlay> ().Explosion.isPlaying);
		Assert.Equal ("x 9", Game.Find<ManagerGame> ().txtTotalEnemy [0].text);
		Assert.NotNull (Game.Find<KillItem> ());
	}

	[Fact]
	public void AThirdKindTankCanCarryAnItemToo ()
	{
		Level.Start (1);
		GameObject prefab = Game.Find<ManagerEnemy_3> ().Enemy;
		bool carried = false;
		// Tries up to 30 fresh Enemy_3 instances; at least one must report getHasItem.
		for (int i = 0; i < 30 && !carried; i++) {
			carried = Object.Instantiate (prefab, Vector3.zero, prefab.transform.rotation).GetComponent<Enemy_3> ().getHasItem ();
		}
		Assert.True (carried);
	}

	[Fact]
	public void EnemyShellsBreakBricksFourBreaksStoneAndTheEagleEndsTheGame ()
	{
		Level.Start (1);
		Game.Wait (0.1f);
		GameObject fire1 = Game.Find<ManagerEnemy_1> ().Enemy.GetComponent<Enemy_1> ().Fire_Enemy_1;
		GameObject fire4 = Game.Find<ManagerEnemy_4> ().Enemy.GetComponent<Enemy_4> ().Fire_Enemy_4;
		GameObject brick = At ("Brick", -2, 2);
		GameObject stone = At ("Stone", 0, 0);
		// Both shells go downward from 1.5 above their targets: the Enemy_1 shell breaks the brick
		// and the Enemy_4 shell breaks the stone.
		Object.Instantiate (fire1, new Vector3 (-2, 3.5f, 0), fire1.transform.rotation).GetComponent<Fire_Enemy_1> ().SetMove (MOVE.DOWN);
		Object.Instantiate (fire4, new Vector3 (0, 1.5f, 0), fire4.transform.rotation).GetComponent<Fire_Enemy_4> ().SetMove (MOVE.DOWN);
		Game.Wait (0.5f);
		Assert.True (brick == null);
		Assert.True (stone == null);

		// A shell at (0, -5.9) hits the eagle: the game is over at once, the eagle is hidden, and
		// GameOver loads within 1 s.
		Object.Instantiate (fire1, new Vector3 (0, -5.9f, 0), fire1.transform.rotation);
		Game.Wait (0.1f);
		Assert.True (ManagerGame.isGameOver);
		Assert.False (Game.Find<ManagerPlayer> ().Eagle.activeSelf);
		Game.Wait (1f);
		Assert.Equal ("GameOver", Application.loadedLevelName);
	}
}
