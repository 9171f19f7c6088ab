using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
     /// <summary>
     /// The platform-specific banner implementation behind the public banner API. CreateBannerView
     /// must be called before LoadAd, ShowBannerView or HideBannerView. Events report the ad
     /// lifecycle from load to leaving the app.
     /// </summary>
     internal interface IBannerClient
     {
          // Raised when an ad is loaded into the banner view.
          event EventHandler<EventArgs> OnAdLoaded;

          // Raised when an ad fails to load into the banner view.
          event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

          // Raised when an ad opens an overlay that covers the screen.
          event EventHandler<EventArgs> OnAdOpening;

          // Raised when the ad returns to the application after closing an
          // overlay.
          event EventHandler<EventArgs> OnAdClosed;

          // Raised when an ad leaves the application (for example, to go to the
          // browser).
          event EventHandler<EventArgs> OnAdLeavingApplication;

          // Creates a banner view.
          void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

          // Loads an ad.
          void LoadAd(AdRequest request);

          // Shows the banner view on the screen.
          void ShowBannerView();

          // Hides the banner view from the screen.
          void HideBannerView();

          // Destroys the banner view.
          void DestroyBannerView();
     }
}
