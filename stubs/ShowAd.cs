// Stands in for the Android share plug-in: it shares nothing and reports the request in the engine
// stand-in's log.
using UnityEngine;

public static class ShowAd
{
	public static void myShare()
	{
		Host.Log("share: the game shared");
	}
}
