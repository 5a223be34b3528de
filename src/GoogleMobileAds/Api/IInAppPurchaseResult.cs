/*
 * A purchase outcome that exposes its product id and a FinishPurchase call.
 */
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseResult
    {
        void FinishPurchase();

        string ProductId { get; }
    }
}
