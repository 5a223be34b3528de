// Stand-in for the Google Mobile Ads service: AdSize, AdRequest and a client for banners and
// interstitials. No ad is shown here: a load succeeds at once, an interstitial opens and closes
// at once, and each step is written to the log and told to the IAdListener.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public class AdRequest
	{
	}
}

namespace GoogleMobileAds.Common
{
	using GoogleMobileAds.Api;

	internal class AdsClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		IAdListener mListener;
		string mKind = "banner";
		bool mLoaded;

		public AdsClient (IAdListener listener)
		{
			mListener = listener;
		}

		public void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			Debug.Log ("Ads: banner " + adUnitId + " at " + position);
		}

		public void CreateInterstitialAd (string adUnitId)
		{
			mKind = "interstitial";
			Debug.Log ("Ads: interstitial " + adUnitId);
		}

		public void LoadAd (AdRequest request)
		{
			mLoaded = true;
			Debug.Log ("Ads: " + mKind + " loaded");
			mListener.FireAdLoaded ();
		}

		public void ShowBannerView ()
		{
			Debug.Log ("Ads: banner shown");
		}

		public void HideBannerView ()
		{
			Debug.Log ("Ads: banner hidden");
		}

		public void DestroyBannerView ()
		{
			Debug.Log ("Ads: banner destroyed");
		}

		public bool IsLoaded ()
		{
			return mLoaded;
		}

		public void ShowInterstitial ()
		{
			mLoaded = false;
			Debug.Log ("Ads: interstitial opened");
			mListener.FireAdOpened ();
			Debug.Log ("Ads: interstitial closed");
			mListener.FireAdClosing ();
			mListener.FireAdClosed ();
		}

		public void DestroyInterstitial ()
		{
			mLoaded = false;
		}

		public void SetInAppPurchaseParams (IInAppPurchaseListener listener, string androidPublicKey)
		{
		}
	}
}
