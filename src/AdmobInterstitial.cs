/*
 * Shows a single interstitial ad through an Android Java plugin. Awake creates the plugin object
 * and asks it to load an ad for InterUnit_Id. Update then polls every frame until the plugin
 * reports the ad as loaded.
 */
using System;
using UnityEngine;

[Serializable]
public class AdmobInterstitial : MonoBehaviour
{
	[NonSerialized]
	private static AdmobInterstitial s_Controller;

	public bool canShowAd = true;

	[NonSerialized]
	public static string InterUnit_Id = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";

	[NonSerialized]
	private static AndroidJavaObject jo;

	[NonSerialized]
	private static int iTime;

	public void Awake()
	{
		print("admob");
		AdmobInterstitial.s_Controller = this;
		AdmobInterstitial.jo = new AndroidJavaObject("com.example.googleplayplugin.playads", new object[0]);
		AdmobInterstitial.jo.Call("playintads", new object[]
		{
			AdmobInterstitial.InterUnit_Id
		});
	}

	public void Update()
	{
		if (AdmobInterstitial.jo.Call<bool>("isInterstitialLoaded", new object[0]) && this.canShowAd)
		{
			// Cleared before displaying so later frames don't show the ad again while it stays
			// loaded; nothing here sets it back to true.
			this.canShowAd = false;
			AdmobInterstitial.jo.Call("displayInterstitial", new object[0]);
		}
	}
}
