/*
 * Runs a level's rabbit-hunting HUD: each frame Update checks the static kill and hidden counters,
 * sets gameover or levelcomp, and on a win records progress through UnlockNextLevel. OnGUI draws
 * the fire and zoom icons and, while a flag is set, a centered window whose buttons reset the
 * counters and score and load a scene by build index. The counters are static, so they are shared
 * by every instance and outlive scene loads until a button zeroes them.
 */
using System;
using UnityEngine;

[Serializable]
public class guiscript : MonoBehaviour
{
    [NonSerialized]
    public static int killedRabbits;

    [NonSerialized]
    public static int hiddenRabbits;

    public bool gameover;

    public bool levelcomp;

    public Texture2D fir;

    public Texture2D zoom;

    public Texture menu;

    public Texture restart;

    public Texture gamefinished;

    public Texture levelcompt;

    public Texture safari;

    public Texture playnext;

    public GameObject adm;

    public virtual void Start() { }

    public virtual void Update()
    {
        // Pressing Home activates adm at any time, whether or not the level is won or lost.
        if (Input.GetKeyDown(KeyCode.Home)) adm.active = true;
        if (guiscript.hiddenRabbits == 2)
        {
            // Nothing in this class clears gameover, so the window stays until a button loads
            // another scene.
            gameover = true;
            MonoBehaviour.print("gamelose");
        }
        // The kill target is the build index of the current scene, e.g. scene 3 needs 3 kills.
        // This runs every frame while the condition holds, so UnlockNextLevel() is called repeatedly.
        if (guiscript.killedRabbits >= Application.loadedLevel)
        {
            levelcomp = true;
            adm.active = true;
            UnlockNextLevel();
            MonoBehaviour.print("gamewin");
        }
    }

    public virtual void OnGUI()
    {
        // Both sides use Screen.width, so each icon is square: on a screen 1000 px wide it is
        // 112.5 px on a side and sits 880 px from the left.
        GUI.DrawTexture(new Rect(Screen.width * 0.88f, Screen.height * 0.7125f, Screen.width * 0.1125f, Screen.width * 0.1125f), fir);
        GUI.DrawTexture(new Rect(Screen.width * 0.88f, Screen.height * 0.47f, Screen.width * 0.1125f, Screen.width * 0.1125f), zoom);
        // The 0.2 offset and the 0.6 size center the window, leaving a 20% margin on each side.
        if (gameover) GUI.Window(0, new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.6f), GameOverWindow, string.Empty);
        if (levelcomp) GUI.Window(0, new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.6f), LevelCompleteWindow, string.Empty);
    }

    public virtual void GameOverWindow(int windowID)
    {
        // Coordinates inside a window function are relative to the window, so this texture exactly
        // covers the 0.6 by 0.6 window.
        GUI.DrawTexture(new Rect(0f, 0f, Screen.width * 0.6f, Screen.height * 0.6f), gamefinished);
        if (GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.35f, Screen.width * 0.15f, Screen.height * 0.15f), menu, string.Empty))
        {
            Application.LoadLevel(0);
            score.Sco = 0;
            guiscript.hiddenRabbits = 0;
            guiscript.killedRabbits = 0;
        }
        if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.35f, Screen.width * 0.15f, Screen.height * 0.15f), restart, string.Empty))
        {
            Application.LoadLevel(Application.loadedLevel);
            score.Sco = 0;
            guiscript.hiddenRabbits = 0;
            guiscript.killedRabbits = 0;
        }
    }

    public virtual void LevelCompleteWindow(int windowID)
    {
        GUI.DrawTexture(new Rect(0f, 0f, Screen.width * 0.6f, Screen.height * 0.6f), levelcompt);
        if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.35f, Screen.width * 0.17f, Screen.height * 0.17f), playnext, string.Empty))
        {
            score.Sco = 0;
            guiscript.killedRabbits = 0;
            guiscript.hiddenRabbits = 0;
            // This loads the next build index, and Update's kill target for that scene is one
            // higher.
            Application.LoadLevel((Application.loadedLevel + 1));
        }
        if (GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.35f, Screen.width * 0.15f, Screen.height * 0.15f), restart, string.Empty))
        {
            guiscript.killedRabbits = 0;
            guiscript.hiddenRabbits = 0;
            Application.LoadLevel(Application.loadedLevel);
            score.Sco = 0;
        }
        // This opens an external store page through the platform's URL handler and changes no
        // counters or scene.
        if (GUI.Button(new Rect(Screen.width * 0.45f, Screen.height * 0.28f, Screen.width * 0.29f, Screen.height * 0.29f), safari, string.Empty)) Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
    }

    /// <summary>
    /// Finishing scene n (2 to 6), level n-1, unlocks level n: scene 4 saves 3 under "savelevel". It
    /// only raises the stored value, so repeated calls write once, and other scenes save nothing.
    /// </summary>
    public virtual void UnlockNextLevel()
    {
        if (Application.loadedLevel == 2)
        {
            if (levels.gamelevel < 1)
            {
                levels.gamelevel = 1;
                PlayerPrefs.SetInt("savelevel", levels.gamelevel);
            }
        }
        else if (Application.loadedLevel == 3)
        {
            if (levels.gamelevel < 2)
            {
                levels.gamelevel = 2;
                PlayerPrefs.SetInt("savelevel", levels.gamelevel);
            }
        }
        else if (Application.loadedLevel == 4)
        {
            if (levels.gamelevel < 3)
            {
                levels.gamelevel = 3;
                PlayerPrefs.SetInt("savelevel", levels.gamelevel);
            }
        }
        else if (Application.loadedLevel == 5)
        {
            if (levels.gamelevel < 4)
            {
                levels.gamelevel = 4;
                PlayerPrefs.SetInt("savelevel", levels.gamelevel);
            }
        }
        else if (Application.loadedLevel == 6 && levels.gamelevel < 5)
        {
            levels.gamelevel = 5;
            PlayerPrefs.SetInt("savelevel", levels.gamelevel);
        }
    }
}
