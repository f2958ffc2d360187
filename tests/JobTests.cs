/*
 * Plays each job of the example end to end against the host: every test starts from Reset, loads a
 * scene with Go or Load, drives input through Program.Run commands and then checks Host.log,
 * Host.drawn, PlayerPrefs and the static counters. The counters, the log and the current culture
 * are shared by every test, so they are reset at the start and the tests run one at a time. Load
 * clears and loads, while Go loads without clearing so values set beforehand carry into the new
 * scene. Commands advance time in frames of F, so waits are in seconds of game time.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of the JOBS list, played through the example's scenes and commands, then the rules
// that the jobs rest on.
public class JobTests
{
	/// <summary>
	/// One frame at 30 frames a second, about 0.0333 s, is the step every Host.Frame call here
	/// advances.
	/// </summary>
	private const float F = 1f / 30f;

	/// <summary>
	/// Static fields outlive a scene load, so each test must clear the kill, hide, score and level
	/// counters, turn sound on and unpause before loading anything; tests that seed PlayerPrefs do
	/// so after this call.
	/// </summary>
	private static void Reset()
	{
		Host.Reset();
		Host.echo = null;
		Host.sceneBuilder = Scenes.Build;
		guiscript.killedRabbits = guiscript.hiddenRabbits = score.Sco = levels.gamelevel = main_menu.soundPresses = 0;
		main_menu.soundbool = true;
		pauseGame.isPaused = false;
	}

	/// <summary>
	/// Two frames run after the load before any command is sent; unlike Load this keeps counters
	/// and PlayerPrefs, which Job4, Job7 and Job15 rely on.
	/// </summary>
	private static void Go(int level)
	{
		Application.LoadLevel(level);
		Host.Frame(F);
		Host.Frame(F);
	}

	private static void Load(int level)
	{
		Reset();
		Go(level);
	}

	/// <summary>
	/// The command text is the failure message, so a command the host could not run names itself in
	/// the test output.
	/// </summary>
	private static void Do(string command)
	{
		Assert.True(Program.Run(command), command);
	}

	/// <summary>
	/// True if anything of that name was drawn, in any frame the host has recorded.
	/// </summary>
	private static bool Drawn(string name)
	{
		return Host.drawn.Any(d => d.name == name);
	}

	/// <summary>
	/// GameObject.Find gives null for an unknown name, so a wrong name fails here with a null
	/// reference rather than a clear assert.
	/// </summary>
	private static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	[Fact]
	public void Job1_PlayAsksAnAdClicksPressesAndLoadsLevelSelect()
	{
		Load(0);
		play button = Get<play>("menu");
		Do("tap playbuttonO");
		Assert.Contains("ad: Unity Ads asked for", Host.log);
		Assert.Contains("audio play one shot: otherclip on menu", Host.log);
		Assert.Equal("playbuttonh", button.playbutton.name);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Job2_ShareAndHelp()
	{
		Load(0);
		Do("tap share");
		Assert.Contains("share: the game shared", Host.log);
		Do("tap help");
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void Job3_QuitDialog()
	{
		Load(0);
		Do("key Escape");
		Assert.Contains("ad: Unity Ads asked for", Host.log);
		Assert.True(Drawn("texQuit"));
		// No's lower edge: Play covers its centre and, drawn first, would take the tap.
		Do("tap 800 480");
		Assert.False(Drawn("texQuit"));
		Assert.Equal(0, Application.loadedLevel);
		// Cleared so the next check sees only the ad request that the Home key made.
		Host.log.Clear();
		Do("key Home");
		Assert.Contains("ad: Unity Ads asked for", Host.log);
		Do("key Escape");
		Do("tap yes");
		Assert.True(Host.quit);
	}

	[Fact]
	public void Job4_SoundOffAndOnHoldsAcrossLoads()
	{
		Load(0);
		Do("tap s_on");
		Assert.False(main_menu.soundbool);
		Assert.Contains("audio stop: menu", Host.log);
		Host.log.Clear();
		// Go skips Reset, so soundbool stays false and the menu must come up with s_off drawn and
		// no music, and Play must then be silent.
		Go(0);
		Assert.True(Drawn("s_off"));
		Assert.DoesNotContain("audio play: music on menu", Host.log);
		Do("tap playbuttonO");
		Assert.DoesNotContain("audio play one shot: otherclip on menu", Host.log);
		Go(0);
		Do("tap s_off");
		Assert.True(main_menu.soundbool);
		Assert.Contains("audio play: music on menu", Host.log);
		Assert.True(Drawn("s_on"));
	}

	[Fact]
	public void Job5_StoreLinks()
	{
		Load(0);
		Do("tap safari");
		Do("tap offroad");
		Do("tap moregames");
		Assert.Equal(new[] { "OpenURL: https://play.google.com/store/apps/details?id=com.safari.hunt.ride", "OpenURL: https://play.google.com/store/apps/details?id=com.offroad.arena.free", "audio play: music on menu", "OpenURL: https://play.google.com/store/search?q=rensatro&hl=en" }, Host.log.Skip(Host.log.Count - 4));
		// The second button's left edge is its own, not the first button's.
		Rect offroad = Host.drawn.Last(d => d.name == "offroad").rect;
		Do("tap " + (int)(offroad.x + 1f) + " " + (int)(offroad.y + 1f));
		Assert.Equal("OpenURL: https://play.google.com/store/apps/details?id=com.offroad.arena.free", Host.log.Last());
	}

	[Fact]
	public void Job6_BackgroundFillsTheScreenAndTheAdSdkShowsAnInterstitial()
	{
		Reset();
		// The screen size is set before the load, so the background rect must match 800 by 480
		// exactly.
		Screen.width = 800;
		Screen.height = 480;
		Go(0);
		Rect background = Host.drawn.Single(d => d.name == "Background").rect;
		Assert.Equal(new Rect(0f, 0f, 800f, 480f), background);
		Assert.Equal(new[] { "ad: Heyzap started for YOUR_HEYZAP_PUBLISHER_ID", "ad: Heyzap interstitial shown" }, Host.log.Where(l => l.StartsWith("ad: Heyzap")));
	}

	[Fact]
	public void Job7_SavedProgressOpensLevelsAndFinishingOnlyRaisesIt()
	{
		Reset();
		PlayerPrefs.SetInt("savelevel", 2);
		Go(1);
		// With savelevel 2 the buttons lb1 to lb3 are open and lb4 to lb6 show the locked texture.
		Assert.Equal(new[] { "l1", "l2", "l3", "locked", "locked", "locked" }, Enumerable.Range(1, 6).Select(i => GameObject.Find("lb" + i).guiTexture.texture.name));
		// Loaded level 4 is the third level (lb1 loads 2 and lb6 loads 7), so four kills there
		// save 3.
		Go(4);
		guiscript.killedRabbits = 4;
		Do("wait 0.03");
		Assert.Equal(3, PlayerPrefs.GetInt("savelevel"));
		// Finishing level 2 would give a lower value, so the saved 3 must stay.
		Go(2);
		guiscript.killedRabbits = 2;
		Do("wait 0.03");
		Assert.Equal(3, PlayerPrefs.GetInt("savelevel"));
		Go(7);
		guiscript.killedRabbits = 7;
		Do("wait 0.03");
		Assert.Equal(3, PlayerPrefs.GetInt("savelevel"));
	}

	[Fact]
	public void Job8_AnOpenLevelClicksSpinsAndLoadsALockedOneDoesNothing()
	{
		Load(1);
		// lb2 is expected to be locked here, so the click neither loads nor starts the spinner.
		Do("click lb2");
		Assert.Equal(1, Application.loadedLevel);
		Assert.DoesNotContain("spinner started: Large", Host.log);
		Do("click lb1");
		Assert.Contains("audio play: click on lb1", Host.log);
		Assert.Contains("spinner started: Large", Host.log);
		Assert.Equal(2, Application.loadedLevel);
		// Level 5 saved opens lb6, which loads scene 7; sound is off, so the click plays no audio.
		PlayerPrefs.SetInt("savelevel", 5);
		main_menu.soundbool = false;
		Host.log.Clear();
		Go(1);
		Do("click lb6");
		Assert.Equal(7, Application.loadedLevel);
		Assert.DoesNotContain("audio play: click on lb6", Host.log);
	}

	[Fact]
	public void Job9_BackLoadsTheMenuWithTheSpinner()
	{
		foreach (int level in new[] { 1, 8 })
		{
			Load(level);
			Do("key Escape");
			Assert.Contains("spinner started: Large", Host.log);
			Assert.Equal(0, Application.loadedLevel);
		}
	}

	[Fact]
	public void Job10_PromoStripSlidesLoopsAndLinks()
	{
		Load(1);
		Transform strip = GameObject.Find("promo").transform;
		// After one second the strip sits at z -36.
		Do("wait 1");
		Assert.Equal(-36f, strip.position.z, 1);
		// Set at x 50 past z -181.5, one short step must bring it back to z -35 with x at 42.
		strip.position = new Vector3(50f, 0f, -181.5f);
		Do("wait 0.03");
		Assert.Equal(42f, strip.position.x, 3);
		Assert.Equal(-35f, strip.position.z, 1);
		Do("tap deadliest");
		Do("tap offroad");
		Assert.Equal(new[] { "OpenURL: https://play.google.com/store/apps/details?id=com.example.promoapp1", "OpenURL: https://play.google.com/store/apps/details?id=com.example.promoapp2" }, Host.log.Skip(Host.log.Count - 2));
	}

	[Fact]
	public void Job11_LevelIntroIsTypedInTheSystemLanguageHeldAndCleared()
	{
		// CurrentCulture is changed below, so the old value is kept and put back in finally
		// whatever fails.
		CultureInfo culture = CultureInfo.CurrentCulture;
		try
		{
			CultureInfo.CurrentCulture = new CultureInfo("en-US");
			Load(2);
			TypewriterText intro = Get<TypewriterText>("hud");
			Assert.Equal("Hunt 2 rabbits \n Don't let two of them hide", intro.strComplete);
			// Only the first letter shows at load; each further 0.2 s adds one letter, so 0.2 s
			// later it reads "Hu".
			Assert.Equal("H", intro.str);
			Do("wait 0.2");
			Assert.Equal("Hu", intro.str);
			// Two letters are shown, so 0.2 s for each of the rest completes the text; the number
			// is written with the invariant culture so the command's decimal point is not taken
			// from the current culture.
			Do("wait " + (0.2f * (intro.strComplete.Length - 2)).ToString(CultureInfo.InvariantCulture));
			Assert.Equal(intro.strComplete, intro.str);
			// The full text is held for 3.1 s, then cleared within the next 0.2 s.
			Do("wait 3.1");
			Assert.Equal(intro.strComplete, intro.str);
			Do("wait 0.2");
			Assert.Equal(string.Empty, intro.str);
			CultureInfo.CurrentCulture = new CultureInfo("es-ES");
			Load(3);
			Assert.Equal("Caza 3 conejos \n No dejes que dos de ellos se escondan", Get<TypewriterText>("hud").strComplete);
			// German and the invariant culture have no text of their own, so the English line is
			// used.
			foreach (CultureInfo untranslated in new[] { new CultureInfo("de-DE"), CultureInfo.InvariantCulture })
			{
				CultureInfo.CurrentCulture = untranslated;
				Load(2);
				Assert.Equal("Hunt 2 rabbits \n Don't let two of them hide", Get<TypewriterText>("hud").strComplete);
			}
		}
		finally
		{
			CultureInfo.CurrentCulture = culture;
		}
	}

	[Fact]
	public void Job12_RabbitsWanderToANewPointInTheirBoundsEveryFiveSeconds()
	{
		Reset();
		// Only one frame runs after the load, so rabbit1 can be moved before its next frame picks
		// a point from its new place.
		Application.LoadLevel(3);
		Host.Frame(F);
		RabbitBehaviour[] rabbits = Enumerable.Range(1, 4).Select(i => Get<RabbitBehaviour>("rabbit" + i)).ToArray();
		rabbits[0].transform.position = new Vector3(-105f, 2f, -20f);
		Host.Frame(F);
		Vector3[] first = rabbits.Select(r => r.point).ToArray();
		// No new point within 4.9 s, and a new one inside each rabbit's bounds by 5.1 s; rabbit1
		// keeps its height of 2.
		Do("wait 4.9");
		Vector3[] second = rabbits.Select(r => r.point).ToArray();
		Assert.Equal(first, second);
		Do("wait 0.2");
		for (int i = 0; i < rabbits.Length; i++)
		{
			Assert.NotEqual(first[i], rabbits[i].point);
			Assert.InRange(rabbits[i].point.x, rabbits[i].lowerX, rabbits[i].upperX);
			Assert.InRange(rabbits[i].point.z, rabbits[i].lowerZ, rabbits[i].upperZ);
		}
		Assert.Equal(2f, rabbits[0].point.y);
		// Four more seconds are enough for every rabbit to reach its point.
		Do("wait 4");
		Assert.All(rabbits, r => Assert.Equal(r.point, r.transform.position));
		// Two cycles on, one step still comes every 0.05 s: 10 steps of 0.4 in 0.5 s.
		Vector3 start = rabbits[0].point + new Vector3(10f, 0f, 0f);
		rabbits[0].transform.position = start;
		Do("wait 0.5");
		Assert.Equal(4f, Vector3.Distance(start, rabbits[0].transform.position), 3);
	}

	[Fact]
	public void Job13_AScaredRabbitRunsToAHidingSpotAndTwoHiddenEndTheGame()
	{
		Load(2);
		Do("wait 1.1");
		// An offset of 20 misses, so rabbit1 is only scared; Job14 shows an offset of 0 hits.
		Do("shoot rabbit1 20");
		RabbitBehaviour rabbit = Get<RabbitBehaviour>("rabbit1");
		Do("wait 2");
		// The scared rabbit reports "on" between 2 and 2.3 s after the shot.
		Assert.DoesNotContain("print: on", Host.log);
		Do("wait 0.3");
		Assert.Contains("print: on", Host.log);
		Do("wait 8");
		// Hidden rabbits are destroyed, yet the stale reference still gives its last position,
		// which must lie within 1 of the spot its targetIndex chose.
		Assert.False(rabbit);
		Assert.Equal(1, guiscript.hiddenRabbits);
		Vector3 spot = (rabbit.targetIndex == 0 ? GameObject.Find("hood") : GameObject.Find("hud1")).transform.position;
		Assert.True(Vector3.Distance(spot, rabbit.transform.position) <= 1f);
		Do("shoot rabbit2 20");
		Do("wait 10");
		Assert.Equal(2, guiscript.hiddenRabbits);
		Assert.True(Drawn("gamefinished"));
	}

	[Fact]
	public void Job14_AHitKillsTheRabbitAndAMissIsRemovedAfterItsTimeOut()
	{
		Load(2);
		Do("shoot rabbit1 20");
		// A missed bullet lives one second: still there at 0.9 s, gone at 1.0 s.
		Do("wait 0.9");
		Assert.True(GameObject.Find("bullet"));
		Do("wait 0.1");
		Assert.False(GameObject.Find("bullet"));
		// A hit leaves no bullet, plays the death animation, counts a kill and adds 10 points.
		Do("shoot rabbit1 0");
		Assert.False(GameObject.Find("bullet"));
		Assert.Contains("animation: rabbit1 plays death", Host.log);
		Assert.Equal(1, guiscript.killedRabbits);
		Assert.Equal(10, score.Sco);
		// The dead rabbit stays for 2 s before it is removed.
		Do("wait 1.9");
		Assert.True(GameObject.Find("rabbit1"));
		Do("wait 0.1");
		Assert.False(GameObject.Find("rabbit1"));
	}

	[Fact]
	public void Job15_ScoreAndBestScoreAreShownAndOnlyABetterScoreIsSaved()
	{
		Reset();
		PlayerPrefs.SetInt("high_score", 15);
		Go(2);
		Assert.Equal("15", GameObject.Find("highscore").guiText.text);
		// 10 does not beat the saved 15, so the best score is kept until the second kill makes 20.
		Do("shoot rabbit1 0");
		Assert.Equal("10", GameObject.Find("score").guiText.text);
		Assert.Equal(15, PlayerPrefs.GetInt("high_score"));
		Do("shoot rabbit2 0");
		Assert.Equal(20, PlayerPrefs.GetInt("high_score"));
	}

	[Fact]
	public void Job16_LevelCompleteSavesShowsTheAdOnceAndItsButtonsWork()
	{
		Load(2);
		Do("shoot rabbit1 0");
		Do("shoot rabbit2 0");
		// Two kills finish level 2, which saves 1 and shows the interstitial exactly once.
		Do("wait 1");
		Assert.True(Drawn("levelcompt"));
		Assert.Equal(1, PlayerPrefs.GetInt("savelevel"));
		Assert.True(GameObject.Find("adm"));
		Assert.Single(Host.log, l => l == "ad: interstitial shown");
		Do("tap safari");
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=YOUR_APP_ID", Host.log);
		guiscript.hiddenRabbits = 1;
		Do("tap restart");
		Assert.Equal(0, guiscript.killedRabbits);
		Assert.Equal(0, guiscript.hiddenRabbits);
		Assert.Equal(2, Application.loadedLevel);
		guiscript.killedRabbits = 2;
		guiscript.hiddenRabbits = 1;
		// One frame lets the reloaded level see its counters and show the complete screen before
		// Play Next is tapped.
		Do("wait 0.03");
		Do("tap playnext");
		Assert.Equal(0, guiscript.killedRabbits);
		Assert.Equal(0, guiscript.hiddenRabbits);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void Job17_TwoHiddenRabbitsShowGameOverWhoseButtonsResetAndLoad()
	{
		Load(3);
		score.Sco = 30;
		guiscript.killedRabbits = 2;
		guiscript.hiddenRabbits = 2;
		// Two hidden rabbits lose the level even with two kills and a score of 30.
		Do("wait 0.03");
		Assert.Contains("print: gamelose", Host.log);
		Do("tap restart");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(0, guiscript.hiddenRabbits);
		Assert.Equal(0, guiscript.killedRabbits);
		Assert.Equal(0, score.Sco);
		guiscript.killedRabbits = 2;
		guiscript.hiddenRabbits = 2;
		Do("wait 0.03");
		Do("tap menu");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(0, guiscript.hiddenRabbits);
		Assert.Equal(0, guiscript.killedRabbits);
	}

	[Fact]
	public void Job18_PauseFreezesTheLevelAndItsScreenResumesOrLeaves()
	{
		Load(2);
		Transform rabbit = GameObject.Find("rabbit1").transform;
		TypewriterText intro = Get<TypewriterText>("hud");
		Do("tap btnPause");
		Assert.True(Drawn("paused"));
		// Time is frozen, so the rabbit stays put and the typed text stays at "H" for a full
		// second.
		Vector3 held = rabbit.position;
		Do("wait 1");
		Assert.Equal(held, rabbit.position);
		Assert.Equal("H", intro.str);
		Do("tap btnResume");
		Assert.Equal(1f, Time.timeScale);
		Do("wait 1");
		// One second after resuming adds five letters at 0.2 s each, making six.
		Assert.Equal(6, intro.str.Length);
		// Escape toggles pause on and off as well as the button.
		Do("key Escape");
		Assert.True(pauseGame.isPaused);
		Assert.Equal(0f, Time.timeScale);
		Do("key Escape");
		Assert.False(pauseGame.isPaused);
		guiscript.killedRabbits = guiscript.hiddenRabbits = 1;
		Do("tap btnPause");
		Do("tap btnRestart");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, guiscript.killedRabbits);
		Assert.Equal(0, guiscript.hiddenRabbits);
		guiscript.killedRabbits = guiscript.hiddenRabbits = 1;
		Do("tap btnPause");
		Do("tap btnMenu");
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(pauseGame.isPaused);
		Assert.Equal(0, guiscript.killedRabbits);
		Assert.Equal(0, guiscript.hiddenRabbits);
	}

	[Fact]
	public void Job19_CamerasFollowAndLookAtAndADestructorCanLeaveChildren()
	{
		Reset();
		GameObject target = new GameObject("target");
		target.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		GameObject camera = new GameObject("camera");
		camera.AddComponent<SmoothFollow>().target = target.transform;
		GameObject aim = new GameObject("aim");
		aim.transform.position = new Vector3(-10f, 0f, 0f);
		aim.AddComponent<Rigidbody>();
		SmoothLookAt look = aim.AddComponent<SmoothLookAt>();
		look.target = target.transform;
		Host.Frame(F);
		// Turn and height close 3/30 and 2/30 of their gaps; x and z stay 10 behind at the new angle.
		Assert.Equal(9f, camera.transform.eulerAngles.y, 2);
		Assert.Equal(5f / 15f, camera.transform.position.y, 4);
		Assert.Equal(-10f * (float)System.Math.Sin(System.Math.PI / 20), camera.transform.position.x, 4);
		Assert.Equal(-10f * (float)System.Math.Cos(System.Math.PI / 20), camera.transform.position.z, 4);
		Assert.True(aim.rigidbody.freezeRotation);
		// The aimer turns 18 degrees, a fifth of its 90 degree gap, in one frame, and freezes the
		// rigidbody's rotation.
		Assert.Equal(18f, aim.transform.eulerAngles.y, 2);
		// With smoothing off it faces the target at once.
		look.smooth = false;
		Host.Frame(F);
		Assert.Equal(90f, aim.transform.eulerAngles.y, 2);
		foreach (bool detach in new[] { true, false })
		{
			GameObject parent = new GameObject("parent");
			parent.AddComponent<TimedObjectDestructor>().detachChildren = detach;
			GameObject child = new GameObject("child");
			child.transform.parent = parent.transform;
			// 31 frames is 31/30 s, just over one second, by which the parent must be gone; the
			// child survives only when children are detached.
			for (int i = 0; i < 31; i++)
			{
				Host.Frame(F);
			}
			Assert.False(parent);
			Assert.Equal(detach, (bool)child);
		}
	}
}
