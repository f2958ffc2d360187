/*
 * Level-select button logic. On start it reads saved progress into a static shared value, then
 * unlocks buttons up to that progress by setting per-instance flags and swapping their textures. A
 * click on the object carrying the script uses that object's name to pick a scene. The scene loads
 * only if that button is unlocked, with an optional click sound and a busy indicator first.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class levels : MonoBehaviour
{
    public object na;
    public Texture2D l1;
    public Texture2D l2;
    public Texture2D l3;
    public Texture2D l4;
    public Texture2D l5;
    public Texture2D l6;
    public bool levelacvtiv1;
    public bool levelacvtiv2;
    public bool levelacvtiv3;
    public bool levelacvtiv4;
    public bool levelacvtiv5;
    public bool levelacvtiv6;
    public static int gamelevel;

    public virtual void Start()
    {
        // GetInt returns 0 when the key is absent, so a fresh install leaves only the first button
        // unlocked.
        levels.gamelevel = PlayerPrefs.GetInt("savelevel");
        GameObject lb1 = GameObject.Find("lb1");
        GameObject lb2 = GameObject.Find("lb2");
        GameObject lb3 = GameObject.Find("lb3");
        GameObject lb4 = GameObject.Find("lb4");
        GameObject lb5 = GameObject.Find("lb5");
        GameObject lb6 = GameObject.Find("lb6");
        levelacvtiv1 = true;

        // Thresholds are cumulative. A saved value of 3 passes the first three checks, unlocking
        // buttons 2 to 4 and leaving 5 and 6 locked. Each unlocked lbN must exist and carry a
        // GUITexture for the texture swap to work.
        if (levels.gamelevel >= 1)
        {
            levelacvtiv2 = true;
            lb2.guiTexture.texture = l2;
        }
        if (levels.gamelevel >= 2)
        {
            levelacvtiv3 = true;
            lb3.guiTexture.texture = l3;
        }
        if (levels.gamelevel >= 3)
        {
            levelacvtiv4 = true;
            lb4.guiTexture.texture = l4;
        }
        if (levels.gamelevel >= 4)
        {
            levelacvtiv5 = true;
            lb5.guiTexture.texture = l5;
        }
        if (levels.gamelevel >= 5)
        {
            levelacvtiv6 = true;
            lb6.guiTexture.texture = l6;
        }
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {
        // The clicked object's own name picks the branch. Button lbN loads build index N+1, so lb1
        // opens scene 2 and lb6 opens scene 7. The load needs this instance's matching flag to be
        // set.
        this.na = this.gameObject.name;
        print(na);

        if (object.Equals(na, "lb1") && levelacvtiv1)
        {
            // The sound setting comes from main_menu's static flag, so a choice made in the main
            // menu carries over here.
            if (main_menu.soundbool) { audio.Play(); }
            // The coroutine runs at once up to its first yield. This shows the activity indicator
            // before the scene load is requested.
            StartCoroutine(Load());
            Application.LoadLevel(2);
        }
        else
        {
            if (object.Equals(na, "lb2") && levelacvtiv2)
            {
                if (main_menu.soundbool) { audio.Play(); }
                StartCoroutine(Load());
                Application.LoadLevel(3);
            }
            else
            {
                if (object.Equals(na, "lb3") && levelacvtiv3)
                {
                    if (main_menu.soundbool) { audio.Play(); }
                    StartCoroutine(Load());
                    Application.LoadLevel(4);
                }
                else
                {
                    if (object.Equals(na, "lb4") && levelacvtiv4)
                    {
                        if (main_menu.soundbool) { audio.Play(); }
                        StartCoroutine(Load());
                        Application.LoadLevel(5);
                    }
                    else
                    {
                        if (object.Equals(na, "lb5") && levelacvtiv5)
                        {
                            if (main_menu.soundbool) { audio.Play(); }
                            StartCoroutine(Load());
                            Application.LoadLevel(6);
                        }
                        else
                        {
                            if (object.Equals(na, "lb6") && levelacvtiv6)
                            {
                                if (main_menu.soundbool) { audio.Play(); }
                                StartCoroutine(Load());
                                Application.LoadLevel(7);
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual IEnumerator Load()
    {
        // The indicator style comes from the Android enumeration. Start then makes the indicator
        // visible before the zero-second wait.
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return(new WaitForSeconds(0));
    }
}
