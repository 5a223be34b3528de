/*
 * A contract the app implements to validate purchase SKUs, receive finished purchases and supply
 * the Android public key.
 */
namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    public interface IInAppPurchaseHandler
    {
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        bool IsValidPurchase(string sku);

        string AndroidPublicKey { get; }
    }
}
