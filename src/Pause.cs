/*
 * Handles the resume button: plays the click sound, then after half a second shows the banner and
 * an interstitial ad.
 */
using UnityEngine;
using System.Collections;

public class Pause : MonoBehaviour {
	AudioClick mAudioClick;
	Admob mAdmob;

	void Awake ()
	{
		mAudioClick = FindObjectOfType<AudioClick> ();
		mAdmob = FindObjectOfType<Admob> ();
	}

	public void CliclPlay()
	{
		mAudioClick.CliclPlay ();
		StartCoroutine (showAdmob());
	}

	IEnumerator showAdmob()
	{
		yield return new WaitForSeconds (0.5f);
		mAdmob.showBannerView ();
		mAdmob.showInterstitial();
	}
}
