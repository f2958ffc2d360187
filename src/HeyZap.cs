/*
 * Starts the ad SDK with no options, then immediately requests an interstitial.
 */
using System;
using UnityEngine;

[Serializable]
public class HeyZap : MonoBehaviour
{
	public void Start()
	{
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.show(string.Empty);
	}
}
