/*
 * Native ad formats; the shown enum defines only custom templates.
 */
namespace GoogleMobileAds.Api
{
     public enum NativeAdType
     {
          CustomTemplate
     }
}
