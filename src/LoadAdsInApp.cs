using UnityEngine;

/// <summary>
/// Hands the ad ids to MyAdsManager and loads an interstitial when the remote policy's IS field is
/// "on". The RW (rewarded) field has no ad in this game.
/// </summary>
public class LoadAdsInApp : MonoBehaviour
{
	public string bannerId;

	public string interstitialId;

	public string moreGameUrl;

	void Awake ()
	{
		MyAdsManager.Init(bannerId, interstitialId, moreGameUrl);
	}

	public void ParseDataServer(string rewarded, string interstitialShow)
	{
		if (interstitialShow == "on")
		{
			MyAdsManager.RequestInterstitial();
		}
	}

	public void ParseDataServerEnd(string rewarded, string interstitialShow)
	{
		ParseDataServer(rewarded, interstitialShow);
	}
}
