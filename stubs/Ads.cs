// Stands in for the ad SDKs that the scripts call: the Heyzap SDK (HeyzapAds, HZInterstitialAd) and
// Unity Ads (myunityshowad). They show nothing; each reports what it was asked in the engine
// stand-in's log.
using UnityEngine;

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	internal static bool started;

	public static void start(string publisherId, int options)
	{
		started = true;
		Host.Log("ad: Heyzap started for " + publisherId);
	}
}

public static class HZInterstitialAd
{
	// An interstitial is shown only once the SDK was started.
	public static void show(string tag)
	{
		Host.Log(HeyzapAds.started ? "ad: Heyzap interstitial shown" : "ad: Heyzap not started, no interstitial");
	}
}

public static class myunityshowad
{
	public static void unityad()
	{
		Host.Log("ad: Unity Ads asked for");
	}
}
