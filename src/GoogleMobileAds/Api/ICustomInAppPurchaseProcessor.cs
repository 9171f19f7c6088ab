/*
 * Contract for code that handles each custom in-app purchase it receives.
 */
namespace GoogleMobileAds.Api
{
     public interface ICustomInAppPurchaseProcessor
     {
          void ProcessInAppPurchase(ICustomInAppPurchase purchase);
     }
}
