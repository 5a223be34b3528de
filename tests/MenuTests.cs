/*
 * Tests the main menu: the delayed Play button, the sound button that writes SOUND and drives
 * AudioListener, Escape leading to quit after an interstitial, and store links opened after a
 * delay. Ad, quit and OpenURL events are read from the console text that Game.Start redirects into
 * Game.Log.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void PlayShowsAfterHalfASecondAndLoadsSelectLevel ()
	{
		Game.Start ("Menu");
		ManagerMenu menu = Game.Find<ManagerMenu> ();
		// The Play button appears between 0.4 s and 0.6 s after the scene starts.
		Game.Wait (0.4f);
		Assert.False (menu.btnPlay.activeSelf);
		Game.Wait (0.2f);
		Assert.True (menu.btnPlay.activeSelf);

		menu.Play ();
		Assert.True (Game.Find<AudioClick> ().Click.isPlaying);
		// The scene change comes more than 0.4 s but no more than 0.6 s after the click.
		Game.Wait (0.4f);
		Assert.Equal ("Menu", Application.loadedLevelName);
		Game.Wait (0.2f);
		Assert.Equal ("SelectLevel", Application.loadedLevelName);
	}

	[Fact]
	public void SoundFlipsTheSettingListenerAndButton ()
	{
		Game.Start ("Menu");
		Game.Wait (0.1f);
		ManagerMenu menu = Game.Find<ManagerMenu> ();
		// Each call flips the setting: the first turns it off (SOUND 0, listener paused, volume 0,
		// sound_off sprite), the second turns it back on.
		menu.Sound ();
		Assert.Equal (0, PlayerPrefs.GetInt ("SOUND", 1));
		Assert.True (AudioListener.pause);
		Assert.Equal (0f, AudioListener.volume);
		Assert.Equal ("sound_off", menu.btnSound.spriteName);
		Assert.Equal ("sound_off", menu.btnSound.GetComponent<UIButton> ().normalSprite);
		menu.Sound ();
		Assert.Equal (1, PlayerPrefs.GetInt ("SOUND", 1));
		Assert.False (AudioListener.pause);
		Assert.Equal (1f, AudioListener.volume);
		Assert.Equal ("sound_on", menu.btnSound.GetComponent<UIButton> ().normalSprite);

		// A reload with SOUND = 0 must show the off sprite, so the button is set from the saved
		// setting at start.
		PlayerPrefs.SetInt ("SOUND", 0);
		Application.LoadLevel ("Menu");
		Game.Wait (0.1f);
		Assert.Equal ("sound_off", Game.Find<ManagerMenu> ().btnSound.spriteName);
	}

	[Fact]
	public void EscapeShowsTheInterstitialAndQuitsWhenItCloses ()
	{
		Game.Start ("Menu");
		bool quit = false;
		System.Action onQuit = delegate { quit = true; };
		// The handler is attached for this one frame and removed before the asserts, so no other
		// test sees it.
		Application.quitting += onQuit;
		UnityHost.KeyDown (KeyCode.Escape);
		Game.Wait (1f / 60);
		Application.quitting -= onQuit;
		Assert.True (quit);
		// Comparing IndexOf positions requires the interstitial to open before Quit Game is
		// written.
		Assert.True (Game.Log.ToString ().IndexOf ("Ads: interstitial opened") < Game.Log.ToString ().IndexOf ("Quit Game"));
	}

	[Fact]
	public void StorePagesOpenHalfASecondAfterTheTap ()
	{
		Game.Start ("Menu");
		Game.Find<ManagerMenu> ().More ();
		Game.Wait (0.4f);
		Assert.DoesNotContain ("OpenURL", Game.Log.ToString ());
		Game.Wait (0.2f);
		Assert.Contains ("OpenURL " + Constant.URL_MORE, Game.Log.ToString ());

		Application.LoadLevel ("SelectLevel");
		Game.Wait (0.1f);
		Game.Find<ManagerSelectLevel> ().More ();
		Game.Wait (0.6f);
		// Split length minus one counts occurrences: the menu's More and the select screen's More
		// must each have logged the URL once.
		Assert.Equal (2, Game.Log.ToString ().Split ("OpenURL " + Constant.URL_MORE).Length - 1);

		ManagerGame.restart (1);
		Application.LoadLevel ("Level_1");
		Game.Wait (0.1f);
		Game.Find<DialogPause> ().Rate ();
		Game.Wait (0.6f);
		Assert.Contains ("OpenURL " + Constant.URL_RATE, Game.Log.ToString ());
		Assert.EndsWith (Application.bundleIdentifier, Constant.URL_RATE);
	}
}
