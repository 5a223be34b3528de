/*
 * Tests level start-up, enemy spawning and player control on live scenes started through
 * Level.Start, which calls ManagerGame.restart before loading the level scene. The first test
 * reloads Level_2 with Application.LoadLevel rather than Game.Start, so the PlayerPrefs written
 * between loads carry into the reload. Movement is driven either by keys simulated through
 * UnityHost or by placing the joystick's stick object directly.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void LevelStartsWithLabelsSoundsAndAShield ()
	{
		ManagerPlayer player = Level.Start (1);
		Game.Wait (0.1f);
		ManagerGame game = Game.Find<ManagerGame> ();
		Assert.Equal ("Level : 1", game.txtLevel.text);
		// There is one counter per enemy kind; level 1 has 10 of the first kind and none of the
		// others.
		Assert.Equal (new[] { "x 10", "x 0", "x 0", "x 0" }, game.txtTotalEnemy.Select (t => t.text));
		Assert.Equal ("x 2", player.txtLife.text);
		ManagerAudioPlay audio = Game.Find<ManagerAudioPlay> ();
		Assert.True (audio.GameStart.isPlaying);
		Assert.True (audio.MusicPlay.isPlaying);
		// The shield is on at start and gone once 3.1 s have passed in all.
		Assert.True (player.ProtectiveRound.activeSelf);
		Game.Wait (3f);
		Assert.False (player.ProtectiveRound.activeSelf);

		// With SOUND = 0 the reloaded level's music stays silent; level 2's second counter shows
		// 5.
		PlayerPrefs.SetInt ("SOUND", 0);
		ManagerGame.restart (2);
		Application.LoadLevel ("Level_2");
		Game.Wait (0.1f);
		Assert.Equal ("x 5", Game.Find<ManagerGame> ().txtTotalEnemy [1].text);
		Assert.False (Game.Find<ManagerAudioPlay> ().MusicPlay.isPlaying);

		// SOUND on but MUSIC = 0: the start sound plays while the music does not, so the two
		// settings act separately.
		PlayerPrefs.SetInt ("SOUND", 1);
		PlayerPrefs.SetInt ("MUSIC", 0);
		Application.LoadLevel ("Level_2");
		Game.Wait (0.1f);
		Assert.True (Game.Find<ManagerAudioPlay> ().GameStart.isPlaying);
		Assert.False (Game.Find<ManagerAudioPlay> ().MusicPlay.isPlaying);
	}

	[Fact]
	public void EnemiesComeAfterAWarningWithinTheLimitAndFireAlongTheirHeading ()
	{
		Level.Start (1);
		// After 123 frames the Add marker must sit at one of three x columns at y = 6, and no tank
		// exists yet.
		Game.Wait (2.05f);
		GameObject add = GameObject.Find ("Add");
		Assert.Contains (add.transform.position.x, new float[] { -6, 0, 6 });
		Assert.Equal (6f, add.transform.position.y);
		Assert.Null (Game.Find<Enemy_1> ());
		// Two seconds later a tank is under GrouptEnemy, within 0.1 of the marker's x.
		Game.Wait (2f);
		Enemy_1 enemy = Game.Find<Enemy_1> ();
		Assert.Same (GameObject.Find ("GrouptEnemy").transform, enemy.transform.parent);
		Assert.InRange ((enemy.transform.position - add.transform.position).x, -0.1f, 0.1f);

		Vector3 from = enemy.transform.position;
		Game.Wait (0.5f);
		Vector3 moved = enemy.transform.position - from;
		// Exactly one of x and y changed, so the tank moves along a single axis.
		Assert.True ((moved.x == 0) != (moved.y == 0));

		Fire_Enemy_1 shell = null;
		// Polls up to 600 frames (10 s) for the first enemy shell, checking every frame that live
		// tanks plus pending Add markers never exceed 4.
		for (int frame = 0; frame < 600 && shell == null; frame++) {
			Game.Wait (1f / 60);
			shell = Game.Find<Fire_Enemy_1> ();
			Assert.True (Level.All<Enemy_1> ().Length + UnityHost.LiveComponents (typeof(Transform)).Count (t => t.name == "Add") <= 4);
		}
		// Level.Heading maps z rotation to a unit vector, e.g. 0 deg gives (0, 1) and 90 deg gives
		// (-1, 0); 0.1 s of flight projected onto it must exceed 0.3.
		Vector3 heading = Level.Heading (shell.transform);
		Vector3 start = shell.transform.position;
		Game.Wait (0.1f);
		Vector3 flight = shell.transform.position - start;
		Assert.True (flight.x * heading.x + flight.y * heading.y > 0.3f);

		bool horizontal = Mathf.Abs (Level.Heading (enemy.transform).x) > 0.5f;
		// Moving the tank to x = -6.5 must flip its heading between horizontal and vertical within
		// two frames.
		enemy.transform.position = new Vector3 (-6.5f, 0, 0);
		Game.Wait (2f / 60);
		Assert.NotEqual (horizontal, Mathf.Abs (Level.Heading (enemy.transform).x) > 0.5f);
	}

	[Fact]
	public void PlayerMovesOneAxisAtATimeAndFiresAtMostThreeShells ()
	{
		ManagerPlayer player = Level.Start (1);
		Game.Wait (0.1f);
		Vector3 start = player.transform.position;
		UnityHost.KeyDown (KeyCode.UpArrow);
		Game.Wait (0.5f);
		UnityHost.KeyUp (KeyCode.UpArrow);
		Game.Wait (0.2f);
		Assert.Equal (0f, player.transform.eulerAngles.z);
		Assert.Equal (start.x, player.transform.position.x);
		Assert.InRange (player.transform.position.y - start.y, 1.4f, 1.6f);

		Transform stick = GameObject.Find ("Stick").transform;
		// Putting the stick on the Right marker drives the joystick fully right without input
		// events; 270 deg gives heading (1, 0).
		stick.localPosition = GameObject.Find ("Right").transform.localPosition;
		Vector3 before = player.transform.position;
		Game.Wait (0.5f);
		Assert.Equal (270f, player.transform.eulerAngles.z);
		Assert.InRange (player.transform.position.x - before.x, 1.3f, 1.6f);
		// Centring the stick must stop the tank: after 0.1 s to settle, 0.2 s more leaves the
		// position unchanged.
		stick.localPosition = Vector3.zero;
		Game.Wait (0.1f);
		before = player.transform.position;
		Game.Wait (0.2f);
		Assert.Equal (before, player.transform.position);

		player.transform.position = new Vector3 (-5.5f, -3, 0);
		// A one-frame Space press followed by a direct Fire call leaves exactly one live Fire1.
		UnityHost.KeyDown (KeyCode.Space);
		Game.Wait (1f / 60);
		UnityHost.KeyUp (KeyCode.Space);
		player.Fire ();
		Assert.Single (Level.All<Fire1> ());
		Fire1 shell = Game.Find<Fire1> ();
		Vector3 shot = shell.transform.position;
		Game.Wait (0.25f);
		Assert.True (shell.transform.position.x - shot.x > 1);
		// Further Fire calls 0.25 s apart, while earlier shells are still in flight, stop at three
		// live Fire1.
		player.Fire ();
		Game.Wait (0.25f);
		player.Fire ();
		Game.Wait (0.25f);
		player.Fire ();
		Assert.Equal (3, Level.All<Fire1> ().Length);
	}
}
