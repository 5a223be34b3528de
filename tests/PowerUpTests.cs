/*
 * Tests power-up items on level 3. Player() starts the level and parks the player at (-5.5, -3);
 * Pick() spawns the item prefab with the given tag right on the player and steps one frame, so the
 * item is taken by contact. Prefabs come from ManagerItem.Item, and First throws if no prefab has
 * the tag.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PowerUpTests
{
	static ManagerPlayer Player ()
	{
		ManagerPlayer player = Level.Start (3);
		Game.Wait (0.1f);
		player.transform.position = new Vector3 (-5.5f, -3, 0);
		return player;
	}

	static GameObject Pick (string tag, ManagerPlayer player)
	{
		GameObject prefab = Game.Find<ManagerItem> ().Item.First (i => i.tag == tag);
		GameObject item = Object.Instantiate (prefab, player.transform.position, prefab.transform.rotation);
		Game.Wait (1f / 60);
		return item;
	}

	[Fact]
	public void ATakenItemSoundsAndFadesAnUntakenOneGoesLater ()
	{
		ManagerPlayer player = Player ();
		ManagerItem manager = Game.Find<ManagerItem> ();
		// A dropped item lands within x -6..6 and y -4..6; its collider is disabled once
		// timeDelayDestroy has passed, and it is destroyed about 1.1 s after that.
		manager.createItem ();
		KillItem dropped = Game.Find<KillItem> ();
		Assert.InRange (dropped.transform.position.x, -6f, 6f);
		Assert.InRange (dropped.transform.position.y, -4f, 6f);
		Game.Wait (dropped.timeDelayDestroy + 0.05f);
		Assert.False (dropped.GetComponent<BoxCollider2D> ().enabled);
		Game.Wait (1.1f);
		Assert.True (dropped == null);

		GameObject item = Pick ("Item_SpeedUp", player);
		// A taken item plays the item sound and is still present at 0.5 s but destroyed by 1.1 s.
		Assert.True (Game.Find<ManagerAudioPlay> ().Item.isPlaying);
		Game.Wait (0.5f);
		Assert.True (item != null);
		Game.Wait (0.6f);
		Assert.True (item == null);
		// Speed-up sets moveSpeed to 4, and a second speed-up leaves it at 4, so it does not add
		// up.
		Assert.Equal (4f, player.moveSpeed);
		Pick ("Item_SpeedUp", player);
		Assert.Equal (4f, player.moveSpeed);
	}

	[Fact]
	public void BoomKillsEveryTankAndStopFreezesThemTenSeconds ()
	{
		ManagerPlayer player = Player ();
		// Six seconds on level 3 must produce at least two Enemy_1 tanks.
		Game.Wait (6f);
		Enemy_1[] tanks = Level.All<Enemy_1> ();
		Assert.True (tanks.Length >= 2);
		// Stop freezes the tanks that are alive and also one that spawns later; at 4 s both are
		// still, and by 10.5 s the first one moves again.
		Pick ("Item_Stop", player);
		Vector3 frozen = tanks [0].transform.position;
		Game.Wait (3f);
		Assert.Equal (frozen, tanks [0].transform.position);
		Enemy_1 late = Level.All<Enemy_1> ().Last ();
		Assert.DoesNotContain (late, tanks);
		Vector3 lateAt = late.transform.position;
		Game.Wait (1f);
		Assert.Equal (lateAt, late.transform.position);
		Game.Wait (6.5f);
		Assert.NotEqual (frozen, tanks [0].transform.position);

		// Boom removes every Enemy_1 and Enemy_2 in one frame; the first two counters, read by
		// dropping the two-character "x " prefix, must add up to 20 minus the tanks that were
		// alive.
		int alive = Level.All<Enemy_1> ().Length + Level.All<Enemy_2> ().Length;
		Pick ("Item_Boom", player);
		Game.Wait (1f / 60);
		Assert.Empty (Level.All<Enemy_1> ());
		Assert.Empty (Level.All<Enemy_2> ());
		ManagerGame game = Game.Find<ManagerGame> ();
		Assert.Equal (20 - alive, int.Parse (game.txtTotalEnemy [0].text.Substring (2)) + int.Parse (game.txtTotalEnemy [1].text.Substring (2)));
	}

	[Fact]
	public void FireGunAndTankLevel2ChangeTheShells ()
	{
		ManagerPlayer player = Player ();
		// With Item_Fire, five Fire calls in one frame leave five live shells, above the
		// three-shell limit seen without it.
		Pick ("Item_Fire", player);
		for (int i = 0; i < 5; i++) {
			player.Fire ();
		}
		Assert.Equal (5, Level.All<Fire1> ().Length);
		Game.Wait (3f);

		Pick ("Item_Gun", player);
		// With Gun, the shot from (-3, -3.5) becomes a Fire2 that is gone within 0.5 s, and a
		// Brick must still be found at (-3, -2).
		player.transform.position = new Vector3 (-3, -3.5f, 0);
		player.Fire ();
		Assert.Single (Level.All<Fire2> ());
		Game.Wait (0.5f);
		Assert.Empty (Level.All<Fire2> ());
		Assert.NotNull (UnityHost.LiveComponents (typeof(Brick)).FirstOrDefault (b => b.transform.position == new Vector3 (-3, -2, 0)));

		// TankLevel2 swaps the models and fires two Fire2 shells from Point[0] and Point[1], each
		// with damage 2 + 4.
		Pick ("Item_TankLevel2", player);
		Assert.True (player.TankLevel2.activeSelf);
		Assert.False (player.TankLevel1.activeSelf);
		player.transform.position = new Vector3 (-5.5f, -3, 0);
		player.Fire ();
		Fire2[] shells = Level.All<Fire2> ();
		Assert.Equal (2, shells.Length);
		Assert.Equal (player.Point [0].transform.position, shells [0].transform.position);
		Assert.Equal (player.Point [1].transform.position, shells [1].transform.position);
		Assert.Equal (2 + 4, shells [0].getDamageCurrent ());

		Game.Wait (3f);
		// An enemy shell spawned on the player costs the upgrade rather than a life: TankLevel2
		// turns off, lives stay at x 2, and the player is not moved.
		GameObject prefab = Game.Find<ManagerEnemy_1> ().Enemy.GetComponent<Enemy_1> ().Fire_Enemy_1;
		Object.Instantiate (prefab, player.transform.position, prefab.transform.rotation);
		Game.Wait (1f / 60);
		Assert.False (player.TankLevel2.activeSelf);
		Assert.Equal ("x 2", player.txtLife.text);
		Assert.Equal (new Vector3 (-5.5f, -3, 0), player.transform.position);
	}

	[Fact]
	public void ProtectRoundShieldsTenSecondsAndShovelStonesTheEagleThirtySeconds ()
	{
		ManagerPlayer player = Player ();
		Game.Wait (1f);
		// The shield is still on 9.8 s after the pick and off by 10.1 s.
		Pick ("Item_ProtectRound", player);
		Game.Wait (3f);
		Assert.True (player.ProtectiveRound.activeSelf);
		Game.Wait (6.8f);
		Assert.True (player.ProtectiveRound.activeSelf);
		Game.Wait (0.3f);
		Assert.False (player.ProtectiveRound.activeSelf);

		Transform ring = Game.Find<ManagerProtectRoundEagle> ().transform;
		Pick ("Item_Shovel", player);
		Game.Wait (1f / 60);
		// Shovel turns all five of the ring's blocks to STONE, and 30 s later they are BRICK
		// again.
		Assert.Equal (5, ring.Cast<Transform> ().Count (b => b.GetComponent<Brick> ().mTYPE_BRICK == TYPE_BRICK.STONE));
		Game.Wait (30f);
		Assert.Equal (5, ring.Cast<Transform> ().Count (b => b.GetComponent<Brick> ().mTYPE_BRICK == TYPE_BRICK.BRICK));
	}
}
