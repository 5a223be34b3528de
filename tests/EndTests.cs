using UnityEngine;
using Xunit;

public class EndTests
{
	static void Hit (ManagerPlayer player)
	{
		GameObject prefab = Game.Find<ManagerEnemy_1> ().Enemy.GetComponent<Enemy_1> ().Fire_Enemy_1;
		Object.Instantiate (prefab, player.transform.position, prefab.transform.rotation);
		Game.Wait (1f / 60);
	}

	[Fact]
	public void AHitPlayerComesBackShieldedWithALifeLessUntilTheLastEndsTheGame ()
	{
		ManagerPlayer player = Level.Start (1);
		Game.Wait (3.1f);
		Vector3 start = player.transform.position;
		player.transform.position = new Vector3 (-5.5f, -3, 0);
		Object.Instantiate (Game.Find<ManagerItem> ().Item [5], player.transform.position, Quaternion.Euler (0, 0, 0));
		Game.Wait (1f / 60);
		Assert.Equal (4f, player.moveSpeed);
		Game.Find<ManagerAudioPlay> ().Explosion.Pause ();

		Hit (player);
		Assert.True (Game.Find<ManagerAudioPlay> ().Explosion.isPlaying);
		Assert.Equal (-10000f, player.transform.position.x);
		Game.Wait (2f);
		Assert.Equal (start, player.transform.position);
		Assert.True (player.ProtectiveRound.activeSelf);
		Assert.Equal ("x 1", player.txtLife.text);
		Assert.Equal (3f, player.moveSpeed);

		Hit (player);
		Assert.Equal (start, player.transform.position);
		Game.Wait (3f);
		Hit (player);
		Game.Wait (5f);
		Hit (player);
		Game.Wait (2f);
		Assert.True (ManagerGame.isGameOver);
		Assert.False (player.Eagle.activeSelf);
		Assert.Equal ("Level_1", Application.loadedLevelName);
		Game.Wait (1f);
		Assert.Equal ("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void GameOverOffersMenuAndReplayOfTheSameLevel ()
	{
		ManagerGame.restart (3);
		Game.Start ("GameOver");
		ManagerGameOver over = Game.Find<ManagerGameOver> ();
		Game.Wait (0.4f);
		Assert.False (over.REPLAY.activeSelf);
		Game.Wait (0.2f);
		Assert.True (over.MENU.activeSelf);
		Assert.True (over.REPLAY.activeSelf);
		over.showFullAdmob ();
		Assert.Contains ("Ads: interstitial opened", Game.Log.ToString ());

		ManagerGame.mDefineLevel = null;
		over.Replay ();
		Assert.True (Game.Find<AudioClick> ().Click.isPlaying);
		Game.Wait (0.6f);
		Assert.Equal ("Level_3", Application.loadedLevelName);
		Assert.Equal (10, ManagerGame.mDefineLevel [1].TOTAL_ENEMY);

		Application.LoadLevel ("GameOver");
		Game.Wait (0.1f);
		Game.Find<ManagerGameOver> ().Menu ();
		Game.Wait (0.6f);
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void CongratulationsShowsTheStarsThenMenuAndNext ()
	{
		ManagerGame.restart (3);
		Game.Start ("Congratulations");
		PlayerPrefs.SetInt ("KEY_STAR_LEVEL_2", 3);
		ManagerCongratulations congratulations = Game.Find<ManagerCongratulations> ();
		Game.Wait (2.45f);
		Assert.False (congratulations.star [0].activeSelf);
		Game.Wait (0.1f);
		Assert.True (congratulations.star [0].activeSelf);
		Assert.True (congratulations.StarAudio.isPlaying);
		Assert.False (congratulations.star [1].activeSelf);
		Game.Wait (1f);
		Assert.True (congratulations.star [2].activeSelf);
		Assert.False (congratulations.NEXT.activeSelf);
		Assert.DoesNotContain ("Ads: banner hidden", Game.Log.ToString ());
		Game.Wait (0.5f);
		Assert.True (congratulations.MENU.activeSelf);
		Assert.True (congratulations.NEXT.activeSelf);
		Assert.Contains ("Ads: banner hidden", Game.Log.ToString ());
		congratulations.showFullAdmob ();
		Assert.Contains ("Ads: interstitial opened", Game.Log.ToString ());

		congratulations.Next ();
		Game.Wait (0.6f);
		Assert.Equal ("Level_3", Application.loadedLevelName);
		Application.LoadLevel ("Congratulations");
		Game.Wait (0.1f);
		Game.Find<ManagerCongratulations> ().Menu ();
		Game.Wait (0.6f);
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void StarsAreSilentWithSoundOff ()
	{
		ManagerGame.restart (3);
		Game.Start ("Congratulations");
		PlayerPrefs.SetInt ("KEY_STAR_LEVEL_2", 1);
		PlayerPrefs.SetInt ("SOUND", 0);
		Game.Wait (2.6f);
		Assert.True (Game.Find<ManagerCongratulations> ().star [0].activeSelf);
		Assert.False (Game.Find<ManagerCongratulations> ().StarAudio.isPlaying);
	}
}
