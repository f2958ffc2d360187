/*
 * Types a localized message onto the screen one character at a time. Start sets the language from
 * the system setting and builds the text from three localized strings around num. It then starts
 * AnimateText, which appends a character every 0.2 s, holds the full text for 3 s, then clears it.
 * OnGUI draws whatever str currently holds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TypewriterText : MonoBehaviour
{
	public void Start()
	{
		this.lang = Application.systemLanguage.ToString();
		LocalizationText.SetLanguage(this.lang);
		this.strComplete = LocalizationText.GetText("string3") + this.num + LocalizationText.GetText("string1") + " \n " + LocalizationText.GetText("string2");
		base.StartCoroutine_Auto(this.AnimateText());
	}

	public IEnumerator AnimateText()
	{
		int i = 0;
		this.str = string.Empty;
		while (i < this.strComplete.Length)
		{
			this.str = this.str + this.strComplete[i];
			i++;
			yield return new WaitForSeconds(0.2f);
		}
		yield return new WaitForSeconds(3f);
		this.str = string.Empty;
	}

	public void OnGUI()
	{
		GUI.skin = this.mySkin;
		GUI.Label(new Rect(10f, Screen.height * 0.25f, Screen.width * 0.75f, Screen.height * 0.5f), this.str, this.mySkin.customStyles[0]);
	}

	public string str = string.Empty;

	public string strComplete = string.Empty;

	public string num = string.Empty;

	public GUISkin mySkin;

	public string lang;
}
