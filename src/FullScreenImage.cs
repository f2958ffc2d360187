/*
 * Stretches the Background texture over the whole screen on every GUI pass.
 */
using System;
using UnityEngine;

[Serializable]
public class FullScreenImage : MonoBehaviour
{
	public void OnGUI()
	{
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.Background);
	}

	public Texture Background;
}
