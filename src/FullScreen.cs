using UnityEngine;

/// <summary>
/// Keeps the banner shown while EnableBanner is true.
/// </summary>
public class FullScreen : MonoBehaviour
{
	public bool EnableBanner = true;

	// Update is called once per frame
	void Update ()
	{
		if (EnableBanner)
		{
			MyAdsManager.ShowBanner();
		}
	}
}
