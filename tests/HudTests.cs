/*
 * Tests the in-level HUD: the pause flow with its ads and frozen play, the sound toggle that
 * mirrors the SOUND preference, the layout at 1920x1080, and menu music that survives a scene
 * change. Each test starts a scene through Game.Start, which resets the engine, seeds the random
 * generator and redirects console output into Game.Log, so the ad assertions read that log text.
 * Time passes only through Game.Wait, which steps whole 1/60 s frames.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HudTests
{
	/// <summary>
	/// Returns the first live RectTransform with this name; First throws when none is live, so a
	/// missing element fails the test instead of yielding null.
	/// </summary>
	static RectTransform Rect (string name)
	{
		return (RectTransform)UnityHost.LiveComponents (typeof(RectTransform)).First (t => t.name == name);
	}

	[Fact]
	public void PauseShowsAdsFreezesPlayAndHideResumes ()
	{
		ManagerPlayer player = Level.Start (1);
		// Game.Wait rounds 4.1 s to 246 frames before the pause button is pressed.
		Game.Wait (4.1f);
		Pause pause = Game.Find<Pause> ();
		pause.CliclPlay ();
		Assert.True (Game.Find<AudioClick> ().Click.isPlaying);
		// The banner is checked on both sides of a delay after the tap: absent after 0.4 s,
		// present after 0.55 s.
		Game.Wait (0.4f);
		Assert.DoesNotContain ("Ads: banner shown", Game.Log.ToString ());
		Game.Wait (0.15f);
		Assert.Contains ("Ads: banner shown", Game.Log.ToString ());
		Assert.Contains ("Ads: interstitial opened", Game.Log.ToString ());

		DialogPause dialog = Game.Find<DialogPause> ();
		dialog.Show ();
		// While the dialog is shown, the held up arrow, the enemy tank and the just-fired shell
		// must all stay put for a full second, and the player stays at y = -6.
		Assert.True (dialog.dialog.activeSelf);
		player.Fire ();
		Transform tank = Game.Find<Enemy_1> ().transform;
		Vector3 tankAt = tank.position;
		Vector3 shellAt = Game.Find<Fire1> ().transform.position;
		UnityHost.KeyDown (KeyCode.UpArrow);
		Game.Wait (1f);
		Assert.Equal (tankAt, tank.position);
		Assert.Equal (shellAt, Game.Find<Fire1> ().transform.position);
		Assert.Equal (-6f, player.transform.position.y);

		dialog.Hide ();
		Assert.False (dialog.dialog.activeSelf);
		// Split on the banner-shown text and index 1 keeps only the log after its first
		// occurrence, so the hide must come after the show.
		Assert.Contains ("Ads: banner hidden", Game.Log.ToString ().Split ("Ads: banner shown") [1]);
		// The up arrow is still held, so within 0.2 s (12 frames) after Hide the player must rise
		// and the tank must move again.
		Game.Wait (0.2f);
		Assert.True (player.transform.position.y > -6f);
		Assert.NotEqual (tankAt, tank.position);

		dialog.Menu ();
		Game.Wait (0.6f);
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void SoundToggleShowsTheSavedSettingAndFlipsIt ()
	{
		ManagerGame.restart (1);
		// Setup runs before the scene loads, so the toggle starts from SOUND = 0; an on toggle
		// with music stopped means isOn stands for muted.
		Game.Start ("Level_1", delegate { PlayerPrefs.SetInt ("SOUND", 0); });
		Toggle toggle = Game.Find<Toggle> ();
		Assert.True (toggle.isOn);
		Assert.Equal (0, PlayerPrefs.GetInt ("SOUND", 1));
		AudioSource music = Game.Find<ManagerAudioPlay> ().MusicPlay;
		Assert.False (music.isPlaying);
		// The listener is paused by hand here so the next step can show that turning the toggle
		// off clears it.
		AudioListener.pause = true;

		toggle.isOn = false;
		Assert.Equal (1, PlayerPrefs.GetInt ("SOUND", 1));
		Assert.False (AudioListener.pause);
		Assert.True (music.isPlaying);
		toggle.isOn = true;
		Assert.Equal (0, PlayerPrefs.GetInt ("SOUND", 1));
		Assert.True (AudioListener.pause);
	}

	[Fact]
	public void ColumnsJoystickDialogAndViewportAreLaidOutForTheScreen ()
	{
		ManagerGame.restart (1);
		// Setup runs after Game.Start's own 1280x720 call, so the layout is computed for
		// 1920x1080.
		Game.Start ("Level_1", delegate { Screen.SetResolution (1920, 1080, false); });
		Game.Wait (1f / 60);
		Assert.Equal (336f, Rect ("BG_Level").sizeDelta.x);
		// -960 is half the 1920 width measured from the centre, then 21, then 168, which is half
		// the 336 width.
		Assert.Equal (-960 + 21 + 168f, Rect ("BG_Level").anchoredPosition3D.x);
		Assert.Equal (420f, Rect ("Joystick").sizeDelta.x, 3);
		Assert.Equal (168f, Game.Find<CnControls.SimpleJoystick> ().MovementRange, 3);
		Assert.Equal (140f, Rect ("Right").anchoredPosition3D.x, 3);
		Assert.Equal (52.5f, Rect ("Right").GetComponent<CircleCollider2D> ().radius, 3);
		Assert.Equal (126f, Rect ("Stick").sizeDelta.x, 3);
		Assert.Equal (33, GameObject.Find ("CounterLevel").GetComponent<Text> ().fontSize);

		Assert.Equal (147f, Rect ("Pause").sizeDelta.x);
		Assert.Equal (Rect ("Sound").anchoredPosition3D.y, Rect ("Pause").anchoredPosition3D.y);
		// 540 is half the 1080 height and 73.5 is half the 147 width, with 5 more taken off.
		Assert.Equal (540 - 73.5f - 5, Rect ("Pause").anchoredPosition3D.y);
		Assert.Equal (-540 + 168f, Rect ("Fire").anchoredPosition3D.y);
		float[] rows = GameObject.Find ("BG_TypeEnemy").transform.Cast<Transform> ().Select (t => ((RectTransform)t).anchoredPosition3D.y).ToArray ();
		// The four rows are 84 apart and symmetric about zero.
		Assert.Equal (new[] { 126f, 42f, -42f, -126f }, rows);

		Game.Find<DialogPause> ().Show ();
		Game.Wait (1f / 60);
		Assert.Equal (new Vector2 (1920, 1080), Rect ("Dialog").sizeDelta);
		Assert.Equal (new[] { 480f, 480f, 480f }, Rect ("Dialog").Cast<Transform> ().Select (t => ((RectTransform)t).sizeDelta.x));
		// Camera.rect is normalised: x starts 420 px in and the width is 1080 px, so the viewport
		// is a square as tall as the screen.
		Assert.Equal (new Rect (420f / 1920, 0, 1080f / 1920, 1), Camera.main.rect);
		Assert.Equal (6.5f, Camera.main.orthographicSize);
	}

	[Fact]
	public void MenuMusicPlaysWithSoundOnAndOutlivesTheScene ()
	{
		Game.Start ("Menu");
		GameObject music = GameObject.Find ("MusicBG");
		Assert.True (music.GetComponent<AudioSource> ().isPlaying);
		// The same GameObject reference is checked after the load; Unity's overloaded == would
		// make it equal null if the load destroyed it.
		Application.LoadLevel ("SelectLevel");
		Game.Wait (0.1f);
		Assert.True (music != null);
		Assert.True (music.GetComponent<AudioSource> ().isPlaying);

		// Game.Start resets the engine again so this Menu load reads SOUND = 0 from setup.
		Game.Start ("Menu", delegate { PlayerPrefs.SetInt ("SOUND", 0); });
		Assert.False (GameObject.Find ("MusicBG").GetComponent<AudioSource> ().isPlaying);
	}
}
