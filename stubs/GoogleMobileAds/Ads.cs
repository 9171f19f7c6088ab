// A plain stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): the types that
// src/GoogleMobileAds and MyAdsManager use. No network: LoadAd makes an ad ready, Show uses it up
// and logs it.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Debug.Log("[ad] interstitial " + adUnitId);
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        bool shown;

        public BannerView(string adUnitId, AdSize adSize)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
        }

        /// <summary>Logs when the banner comes into view.</summary>
        public void Show()
        {
            if (!shown) Debug.Log("[ad] banner shown " + adUnitId);
            shown = true;
        }

        public void Hide()
        {
            if (shown) Debug.Log("[ad] banner hidden " + adUnitId);
            shown = false;
        }
    }
}
