/*
 * A completed purchase result exposing its product id and a finishing step.
 */
namespace GoogleMobileAds.Api
{
     public interface IInAppPurchaseResult
     {
          string ProductId { get; }

          void FinishPurchase();
     }
}
