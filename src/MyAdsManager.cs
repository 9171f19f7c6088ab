using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// The game's ads: one banner, the interstitial with a count of those shown, and the store page of
/// more games. LoadAdsInApp sets it up when the game starts.
/// </summary>
public static class MyAdsManager
{
	public static InterstitialAd interstitial;

	static BannerView banner;

	static string moreGameUrl;

	static int numAdsShow;

	public static void Init(string bannerId, string interstitialId, string moreGame)
	{
		banner = new BannerView(bannerId, AdSize.Banner);
		banner.LoadAd(new AdRequest.Builder().Build());
		interstitial = new InterstitialAd(interstitialId);
		moreGameUrl = moreGame;
		numAdsShow = 0;
	}

	public static void RequestInterstitial()
	{
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	/// <summary>
	/// Shows the interstitial when one is loaded, counts it and loads the next.
	/// </summary>
	public static void ShowInterStitial()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
			numAdsShow++;
			RequestInterstitial();
		}
	}

	public static int GetNumAdsShow()
	{
		return numAdsShow;
	}

	public static void ShowBanner()
	{
		banner.Show();
	}

	public static void HideBanner()
	{
		banner.Hide();
	}

	public static void ShowMoreGame()
	{
		Application.OpenURL(moreGameUrl);
	}
}
