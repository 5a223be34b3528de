/*
 * Drives the level-complete screen. After a 2-second wait it reveals the earned stars one every
 * 0.5 seconds, with a sound if enabled. Then it shows the Menu and Next buttons and hides the
 * banner ad. Menu and Next play the click and load their scene after 0.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class ManagerCongratulations : MonoBehaviour
{
	public GameObject[] star;
	public GameObject MENU;
	public GameObject NEXT;
	public AudioSource StarAudio;
	
	private Admob mAdmob;
	private AudioClick mAudioClick;
	private int totalStar;
	private int indexStar;

	private void Awake ()
	{
		mAdmob = FindObjectOfType<Admob>();
	}

	private void Start ()
	{
		mAudioClick = FindObjectOfType<AudioClick>();
		// Stars are read under levelCurrent-1, while Next loads Level_levelCurrent.
		totalStar = PlayerPrefs.GetInt(Constant.KEY_STAR_LEVEL + (ManagerGame.levelCurrent-1), 0);
		StartCoroutine (delayStar());
	}

	IEnumerator delayStar()
	{
		yield return new WaitForSeconds (2f);
		StartCoroutine (setStar());
	}

	public void showFullAdmob()
	{
		mAdmob.showInterstitial();
	}

	IEnumerator setStar()
	{
		yield return new WaitForSeconds (0.5f);
		if(totalStar > 0)
		{
			star[indexStar].SetActive(true);
			indexStar++;
			if(PlayerPrefs.GetInt(Constant.KEY_SOUND, 1) == 1)
			{
				StarAudio.Play();
			}
		}
		else
		{
			MENU.SetActive(true);
			NEXT.SetActive(true);
			mAdmob.hideBannerView();
		}
		// With 2 stars the steps show star 0, then star 1, then the buttons at totalStar 0,
		// stopping at -1.
		totalStar--;
		if(totalStar > -1)
		{
			StartCoroutine(setStar());
		}
	}

	public void Menu()
	{
		mAudioClick.CliclPlay ();
		MyDelegate.RunWailtSecondDelegate(delegate {
			Application.LoadLevel("Menu");
		}, 0.5f);
	}

	public void Next()
	{
		mAudioClick.CliclPlay ();
		MyDelegate.RunWailtSecondDelegate(delegate {
			Application.LoadLevel("Level_"+ManagerGame.levelCurrent);
		}, 0.5f);
	}
}
