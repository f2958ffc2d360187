/*
 * Runs the main menu. It draws the logo and the play, share and help buttons, and plays music when
 * the shared sound flag is on. It requests a Unity ad on Home, on Escape and on play. Escape also
 * sets isQuit false, which makes OnGUI overlay a confirmation dialog. In that dialog, yes quits
 * the application and no sets isQuit back to true.
 */
using System;
using UnityEngine;

[Serializable]
public class play : MonoBehaviour
{
	public void Start()
	{
		// Starts with the normal play image; it is swapped for playbuttonh only at the moment play
		// is pressed.
		this.playbutton = this.playbuttonO;
		if (main_menu.soundbool)
		{
			base.audio.Play();
		}
	}

	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Home))
		{
			myunityshowad.unityad();
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			myunityshowad.unityad();
			this.isQuit = false;
		}
		// Checked every frame so that turning sound off elsewhere stops the music at once.
		if (!main_menu.soundbool)
		{
			base.audio.Stop();
		}
	}

	public void OnGUI()
	{
		GUI.skin = this.mySkin;
		GUI.DrawTexture(new Rect(Screen.width * 0.125f, Screen.height * 0.03f, Screen.width * 0.45f, Screen.width * 0.29f), this.logo);
		if (GUI.Button(new Rect(Screen.width * 0.57f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.25f), this.playbutton, string.Empty))
		{
			myunityshowad.unityad();
			if (main_menu.soundbool)
			{
				base.audio.clip = this.otherclip;
				base.audio.PlayOneShot(base.audio.clip);
			}
			this.playbutton = this.playbuttonh;
			// Scene 1 loads right after the click sound is started; help goes to scene 8 instead.
			Application.LoadLevel(1);
		}
		if (GUI.Button(new Rect(Screen.width * 0.6f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.2f), this.share, string.Empty))
		{
			ShowAd.myShare();
		}
		if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.15f, Screen.width * 0.1f, Screen.height * 0.15f), this.help, string.Empty))
		{
			Application.LoadLevel(8);
		}
		if (!this.isQuit)
		{
			// SW and SH hold the screen size captured when the component was created, so the
			// dialog does not follow later resolution changes.
			GUI.DrawTexture(new Rect(0f, 0f, this.SW, this.SH), this.texBG);
			GUI.DrawTexture(new Rect(this.SW * 0.25f, this.SH * 0.3f, this.SW * 0.5f, this.SH * 0.421f), this.texQuit);
			if (GUI.Button(new Rect(this.SW * 0.28f, this.SH * 0.27f + this.SH * 0.28f, this.SH * 0.25f, this.SH * 0.13f), this.yes, string.Empty))
			{
				Application.Quit();
			}
			if (GUI.Button(new Rect(this.SW * 0.27f + this.SW * 0.3f, this.SH * 0.27f + this.SH * 0.28f, this.SH * 0.25f, this.SH * 0.13f), this.no, string.Empty))
			{
				this.isQuit = true;
			}
		}
	}

	public Texture playbutton;

	public Texture playbuttonh;

	public Texture playbuttonO;

	public Texture share;

	public Texture help;

	public Texture logo;

	public GameObject adm;

	public AudioClip otherclip;

	[NonSerialized]
	public static int add;

	public Rect windowRect = new Rect(Screen.width / 4, Screen.height / 4, Screen.width / 2, Screen.height / 2);

	public Texture texBG;

	public Texture texQuit;

	public bool isQuit = true;

	public GUISkin mySkin;

	private float SW = Screen.width;

	private float SH = Screen.height;

	public Texture yes;

	public Texture no;
}
