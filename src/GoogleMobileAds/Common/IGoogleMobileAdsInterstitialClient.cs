/*
 * Internal contract for a platform interstitial: create it for an ad unit, load a request, query
 * IsLoaded, show, destroy, and pass in an in-app purchase listener and Android key.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();

        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }
}
