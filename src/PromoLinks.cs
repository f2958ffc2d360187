/*
 * Moves its object forward at one unit per second and wraps it back to a fixed start point after
 * it passes z -181. It also draws two image buttons that each open a store page in the browser.
 */
using System;
using UnityEngine;

[Serializable]
public class PromoLinks : MonoBehaviour
{
	public void Update()
	{
		if (base.transform.position.z < -181f)
		{
			// The wrap sets world x to 42 and z to -35 and keeps y, so the object loops over the
			// same stretch indefinitely.
			Vector3 position = base.transform.position;
			position.z = -35f;
			position.x = 42f;
			base.transform.position = position;
		}
		base.transform.Translate(Vector3.forward * Time.deltaTime);
	}

	public void OnGUI()
	{
		// Both buttons are a quarter of the screen in each dimension and sit at 45% of the screen
		// height.
		if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.45f, Screen.width * 0.25f, Screen.height * 0.25f), this.deadliest, string.Empty))
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promoapp1");
		}
		if (GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.45f, Screen.width * 0.25f, Screen.height * 0.25f), this.offroad, string.Empty))
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promoapp2");
		}
	}

	public Texture deadliest;

	public Texture offroad;
}
