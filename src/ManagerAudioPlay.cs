/*
 * Holds the game's audio sources and plays them on request. Sounds go through playSound, which
 * plays only while the SOUND preference is 1 (the default when unset), and music goes through
 * playMusic.
 */
using UnityEngine;

public class ManagerAudioPlay : MonoBehaviour {
	public AudioSource Fire;
	public AudioSource Explosion;
	public AudioSource GameStart;
	public AudioSource Bonus;
	public AudioSource Item;
	public AudioSource MusicPlay;
	public AudioSource EnemyFire;

	bool isGameStartPause;

	public void EnemyFirePlay()
	{
		playSound (EnemyFire);
	}

	public void MusicPlayPlay()
	{
		playMusic (MusicPlay);
	}

	public void ItemPlay()
	{
		playSound (Item);
	}

	public void BonusPlay()
	{
		playSound (Bonus);
	}

	public void ExplosionPlay()
	{
		playSound (Explosion);
	}

	public void FirePlay()
	{
		playSound (Fire);
	}

	public void GameStartPlay()
	{
		playSound (GameStart);
	}

	/// <summary>
	/// Pauses the start jingle once; later calls return early because the flag is never cleared.
	/// </summary>
	public void GameStartPause ()
	{
		if (isGameStartPause) {
			return;
		}
		isGameStartPause = true;
		GameStart.Pause ();
	}

	void playSound(AudioSource audio)
	{
		if (PlayerPrefs.GetInt (Constant.KEY_SOUND, 1) == 1) {
			audio.Play ();
		}
	}

	/// <summary>
	/// Honours the MUSIC key, where playSound checks SOUND.
	/// </summary>
	void playMusic(AudioSource audio)
	{
		if (PlayerPrefs.GetInt ("MUSIC", 1) == 1) {
			audio.Play ();
		}
	}
}
