// Stands in for the Android ad plug-in, the Java class com.example.googleplayplugin.playads that
// AdmobInterstitial drives through AndroidJavaObject. It shows nothing; each call is reported in the
// engine stand-in's log.
using UnityEngine;

namespace com.example.googleplayplugin
{
	public class playads
	{
		private bool loaded;

		public void playintads(string unitId)
		{
			loaded = true;
			Host.Log("ad: interstitial loaded for " + unitId);
		}

		public bool isInterstitialLoaded()
		{
			return loaded;
		}

		// Once shown, no interstitial is loaded until the next playintads.
		public void displayInterstitial()
		{
			loaded = false;
			Host.Log("ad: interstitial shown");
		}
	}
}
