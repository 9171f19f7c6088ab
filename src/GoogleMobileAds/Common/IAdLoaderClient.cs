using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
     /// <summary>
     /// The platform-side loader for native ads. Results arrive only through the two events.
     /// </summary>
     internal interface IAdLoaderClient
     {
          // Raised when an ad fails to load.
          event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

          /// <summary>
          /// Raised with the loaded custom template ad.
          /// </summary>
          event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

          // Loads an ad with the specified ad request.
          void LoadAd(AdRequest request);
     }
}
