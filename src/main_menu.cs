/*
 * Main menu drawn with immediate-mode GUI on every OnGUI pass as four image buttons in one row.
 * Three buttons open external pages, and one toggles sound. The sound flag and press counter are
 * static, so their state lasts across scene loads and is read by the level-select script.
 */
using UnityEngine;

[System.Serializable]
public class main_menu : MonoBehaviour
{
    public Texture sound;
    public Texture moregames;
    public Texture s_on;
    public Texture s_off;
    public Texture safari;
    public Texture offroad;
    public GameObject adm;
    public static int soundPresses;
    public static bool soundbool = true;

    public virtual void Start()
    {
        // The icon follows the shared flag, so coming back to the menu shows the current sound
        // state.
        if (main_menu.soundbool) { sound = s_on; }
        else { sound = s_off; }
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        // Button rects are fractions of the screen. Each button is 15% wide and 20% tall, with its
        // top 70% down. Left edges sit at 15%, 30%, 45% and 75% of the width.
        if (GUI.Button(new Rect(Screen.width * 0.15f,Screen.height * 0.7f,Screen.width * 0.15f,Screen.height * 0.2f), safari, string.Empty))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.safari.hunt.ride");
        }
        if (GUI.Button(new Rect(Screen.width * 0.3f,Screen.height * 0.7f,Screen.width * 0.15f,Screen.height * 0.2f), offroad, string.Empty))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.offroad.arena.free");
        }
        if (GUI.Button(new Rect(Screen.width * 0.45f,Screen.height * 0.7f,Screen.width * 0.15f,Screen.height * 0.2f), sound, string.Empty))
        {
            // The parity of the press count sets the state: odd means off and even means on. Sound
            // starts on, so the first press turns it off and the second turns it back on with a
            // confirming click.
            soundPresses++;
            if (((soundPresses % 2) != 0))
            {
                sound = s_off;
                main_menu.soundbool = false;
            }
            else
            {
                if (((soundPresses % 2) == 0))
                {
                    sound = s_on;
                    main_menu.soundbool = true;
                    audio.Play();
                }
            }
        }
        if (GUI.Button(new Rect(Screen.width * 0.75f,Screen.height * 0.7f,Screen.width * 0.15f,Screen.height * 0.2f), moregames, string.Empty))
        {
            if (main_menu.soundbool) { audio.Play(); }
            Application.OpenURL("https://play.google.com/store/search?q=rensatro&hl=en");
        }
    }
}
