using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Shows the banner and the interstitial; the delegate set by setClosedAdmobDelegate runs when an
/// interstitial closes. The ads are requested on first use, so callers may come before Awake.
/// </summary>
public class Admob : MonoBehaviour, IAdListener
{
	const string BANNER_ID = "ca-app-pub-3940256099942544/6300978111";
	const string INTERSTITIAL_ID = "ca-app-pub-3940256099942544/1033173712";

	IGoogleMobileAdsBannerClient mBannerClient;
	IGoogleMobileAdsInterstitialClient mInterstitialClient;
	AdmobDelegate mClosedAdmobDelegate;

	void Awake ()
	{
		requestAds ();
	}

	void requestAds ()
	{
		if (mBannerClient != null) {
			return;
		}
		mBannerClient = new AdsClient (this);
		mBannerClient.CreateBannerView (BANNER_ID, AdSize.SmartBanner, AdPosition.Bottom);
		mBannerClient.LoadAd (new AdRequest ());
		mInterstitialClient = new AdsClient (this);
		mInterstitialClient.CreateInterstitialAd (INTERSTITIAL_ID);
		mInterstitialClient.LoadAd (new AdRequest ());
	}

	public void setClosedAdmobDelegate (AdmobDelegate mAdmobDelegate)
	{
		mClosedAdmobDelegate = mAdmobDelegate;
	}

	public void showBannerView ()
	{
		requestAds ();
		mBannerClient.ShowBannerView ();
	}

	public void hideBannerView ()
	{
		requestAds ();
		mBannerClient.HideBannerView ();
	}

	public void showInterstitial ()
	{
		requestAds ();
		if (mInterstitialClient.IsLoaded ()) {
			mInterstitialClient.ShowInterstitial ();
		}
	}

	void IAdListener.FireAdLoaded ()
	{
	}

	void IAdListener.FireAdFailedToLoad (string message)
	{
		Debug.Log ("Admob failed to load: " + message);
	}

	void IAdListener.FireAdOpened ()
	{
	}

	void IAdListener.FireAdClosing ()
	{
	}

	/// <summary>
	/// An interstitial is shown once, so a new one is loaded for the next showInterstitial.
	/// </summary>
	void IAdListener.FireAdClosed ()
	{
		mInterstitialClient.LoadAd (new AdRequest ());
		if (mClosedAdmobDelegate != null) {
			mClosedAdmobDelegate ();
		}
	}

	void IAdListener.FireAdLeftApplication ()
	{
	}
}
