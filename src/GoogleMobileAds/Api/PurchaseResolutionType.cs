/*
 * Outcomes passed to RecordResolution when a custom purchase is resolved.
 */
namespace GoogleMobileAds.Api
{
     public enum PurchaseResolutionType
     {
          Failure,
          Success,
          Cancelled,
          InvalidProduct,
     }
}
