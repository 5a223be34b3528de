/*
 * Internal hooks that report a finished purchase and ask whether an SKU is valid.
 */
using GoogleMobileAds.Api;


namespace GoogleMobileAds.Common
{
    internal interface IInAppPurchaseListener
    {
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);
        bool FireIsValidPurchase(string sku);
    }
}
