/*
 * Tracks the static score Sco against the best score hsc, saves each new best to PlayerPrefs, and
 * shows both as text.
 */
using UnityEngine;
using System;
[Serializable]
public class score : MonoBehaviour{
[NonSerialized] public static int Sco;
[NonSerialized] public static int hsc;
public virtual  void  Start (){
hsc = PlayerPrefs.GetInt("high_score");
GameObject.Find("highscore").guiText.text = (string.Empty + hsc);
}

public virtual  void  Update (){
// Escape toggles isPaused and timeScale together, under the same guard as the on-screen pause
// button.
if((UnityEngine.Input.GetKeyDown(KeyCode.Escape) && ((guiscript.hiddenRabbits < 2) && (Application.loadedLevel != guiscript.killedRabbits)))) if((!pauseGame.isPaused)) { pauseGame.isPaused = true; Time.timeScale = 0; } else if(pauseGame.isPaused) { pauseGame.isPaused = false; Time.timeScale = 1; }
if((hsc < Sco)){
hsc = Sco;
PlayerPrefs.SetInt("high_score", hsc);
}
GameObject.Find("score").guiText.text = (string.Empty + Sco);
}
}
