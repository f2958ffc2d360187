/*
 * When Escape is pressed, loads scene 0 and starts a coroutine that shows the large Android
 * activity spinner.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class backbutton : MonoBehaviour
{
	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(0);
			StartCoroutine_Auto(this.Load());
		}
	}

	public IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0f);
	}
}
