using UnityEngine;
using System;
/// <summary>
/// isPaused is the static pause flag shared with score; whichever code sets it also sets Time.timeScale (0
/// paused, 1 running).
/// </summary>
[Serializable]
public class pauseGame : MonoBehaviour{ public Texture2D btnPause; public Texture2D btnResume; public Texture2D btnRestart; public Texture2D btnMenu; public Texture2D paused; public Texture2D pausedt; [NonSerialized] public static bool isPaused;
public virtual  void  Start (){
}

public virtual  void  OnGUI (){
// The pause button and overlay appear only while both guiscript conditions hold.
if((((guiscript.hiddenRabbits < 2) && (Application.loadedLevel != guiscript.killedRabbits)))){
if(GUI.Button( new Rect(Screen.width * 0.9f, Screen.height * 0.02f, Screen.width * 0.09f, Screen.width * 0.09f), btnPause,string.Empty) && ((!pauseGame.isPaused))){
Time.timeScale = 0;
pauseGame.isPaused = true; }
if(pauseGame.isPaused) GUI.Window(0, new Rect(0,0,Screen.width,Screen.height), PauseWindow,string.Empty);
}
}

public virtual  void  PauseWindow ( int  windowID  ){
GUI.DrawTexture( new Rect(0,0,Screen.width,Screen.height), paused);
if(GUI.Button( new Rect(Screen.width * 0.1f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.15f), btnResume,string.Empty)){
Time.timeScale = 1;
pauseGame.isPaused = false;
}
if(GUI.Button( new Rect(Screen.width * 0.75f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.15f), btnMenu,string.Empty)){
// Time.timeScale and static isPaused outlive LoadLevel, so both are reset here or the loaded level starts
// frozen.
score.Sco = 0;
guiscript.killedRabbits = 0;
guiscript.hiddenRabbits = 0;
Application.LoadLevel(0);
Time.timeScale = 1;
pauseGame.isPaused = false;
}
if(GUI.Button( new Rect(Screen.width * 0.42f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.15f), btnRestart,string.Empty)){
score.Sco = 0;
guiscript.killedRabbits = 0;
guiscript.hiddenRabbits = 0;
Application.LoadLevel(Application.loadedLevel);
Time.timeScale = 1;
pauseGame.isPaused = false;
}
}
}
