/*
 * Runs the game-over screen: the Menu and Replay buttons appear after 0.5 seconds, and each action
 * loads its scene after another 0.5-second delay; Replay also plays the click.
 */
using UnityEngine;

public class ManagerGameOver : MonoBehaviour
{
	public GameObject MENU;
	public GameObject REPLAY;

	private AudioClick mAudioClick;
	private Admob mAdmob;

	private void Awake ()
	{
		mAudioClick = FindObjectOfType<AudioClick>();
		mAdmob = FindObjectOfType<Admob>();
	}

	public void showFullAdmob()
	{
		mAdmob.showInterstitial();
	}

	private void Start ()
	{
		MyDelegate.RunWailtSecondDelegate (delegate {
			MENU.SetActive (true);
			REPLAY.SetActive (true);
		}, 0.5f);
	}


	public void Menu()
	{
		MyDelegate.RunWailtSecondDelegate(delegate {
			Application.LoadLevel("Menu");
		}, 0.5f);
	}

	public void Replay()
	{
		mAudioClick.CliclPlay ();
		MyDelegate.RunWailtSecondDelegate(delegate {
			// Calls ManagerGame.restart with the current level before that level's scene is
			// reloaded.
			ManagerGame.restart(ManagerGame.levelCurrent);
			Application.LoadLevel("Level_"+ManagerGame.levelCurrent);
		}, 0.5f);
	}
}
