// The host's part, as Unity plays it: each scene is built in code when a level is asked for, and the
// game is played from commands typed on standard input, one a line, in frames of 1/30 s.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static void Build(int level)
	{
		if (level == 0)
		{
			GameObject menu = Make("menu", "Untagged", 0f, 0f);
			menu.audio.clip = new AudioClip { name = "music" };
			Add<FullScreenImage>(menu);
			Add<play>(menu);
			Add<main_menu>(menu);
			Add<HeyZap>(menu);
		}
		else if (level == 1)
		{
			for (int i = 1; i <= 6; i++)
			{
				GameObject button = Make("lb" + i, "Untagged", 0f, 0f);
				button.audio.clip = new AudioClip { name = "click" };
				levels choice = Add<levels>(button);
				button.guiTexture.texture = i == 1 ? choice.l1 : new Texture { name = "locked" };
			}
			Add<backbutton>(Make("back", "Untagged", 0f, 0f));
			GameObject strip = Make("promo", "Untagged", 42f, -35f);
			strip.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
			Add<PromoLinks>(strip);
		}
		else if (level == 8)
		{
			GameObject help = Make("help", "Untagged", 0f, 0f);
			Add<FullScreenImage>(help);
			Add<backbutton>(help);
		}
		else
		{
			Hunt(level);
		}
	}

	// Scene n needs n kills and has n + 1 rabbits, each wandering in its own patch, far from the
	// hiding spots and far enough from the others that a bullet 20 units above one scares no other.
	private static void Hunt(int level)
	{
		Make("hood", "hood", -40f, 40f);
		Make("hud1", "hud1", 40f, 40f);
		GameObject first = null;
		for (int i = 1; i <= level + 1; i++)
		{
			float x = -105f + 35f * (i - 1);
			GameObject rabbit = Make("rabbit" + i, "rab", x, -20f);
			RabbitBehaviour behaviour = Add<RabbitBehaviour>(rabbit);
			behaviour.lowerX = x - 5f;
			behaviour.upperX = x + 5f;
			behaviour.lowerZ = -30f;
			behaviour.upperZ = -10f;
			first = first ?? rabbit;
		}
		Make("score", "Untagged", 0f, 0f);
		Make("highscore", "Untagged", 0f, 0f);
		GameObject hud = Make("hud", "Untagged", 0f, 0f);
		guiscript gui = Add<guiscript>(hud);
		Add<pauseGame>(hud);
		Add<score>(hud);
		Add<TypewriterText>(hud).num = level.ToString();
		gui.adm = Make("adm", "Untagged", 0f, 0f);
		Add<AdmobInterstitial>(gui.adm);
		gui.adm.active = false;
		Add<SmoothFollow>(Make("camera", "Untagged", 0f, -40f)).target = first.transform;
		GameObject aim = Make("aim", "Untagged", 0f, -45f);
		aim.AddComponent<Rigidbody>();
		Add<SmoothLookAt>(aim).target = first.transform;
	}

	private static GameObject Make(string name, string tag, float x, float z)
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.transform.position = new Vector3(x, 0f, z);
		return o;
	}

	// Every texture, sound and skin that the scene leaves empty gets a blank one named after its field.
	private static T Add<T>(GameObject o) where T : MonoBehaviour, new()
	{
		T behaviour = o.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields().Where(f => f.GetValue(behaviour) == null))
		{
			if (field.FieldType == typeof(Texture) || field.FieldType == typeof(Texture2D) || field.FieldType == typeof(AudioClip) || field.FieldType == typeof(GUISkin))
			{
				UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				blank.name = field.Name;
				GUISkin skin = blank as GUISkin;
				if (skin != null)
				{
					skin.customStyles = new GUIStyle[] { new GUIStyle() };
				}
				field.SetValue(behaviour, blank);
			}
		}
		return behaviour;
	}
}

public static class Program
{
	private const float Frame = 1f / 30f;

	public static void Main()
	{
		Host.echo = null;
		Host.sceneBuilder = Scenes.Build;
		Application.LoadLevel(0);
		Host.Frame(Frame);
		Host.Frame(Frame);
		Print(0);
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			int mark = Host.log.Count;
			Console.WriteLine("> " + line);
			if (!Run(line))
			{
				Console.WriteLine("unknown command or name: " + line);
				continue;
			}
			Print(mark);
		}
	}

	// One command; false, with nothing changed, for an unknown command or name.
	public static bool Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x, y;
		KeyCode key;
		string command = words.Length > 0 ? words[0] : string.Empty;
		GameObject named = words.Length > 1 ? GameObject.Find(words[1]) : null;
		if (command == "tap" && words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
		{
			Host.Tap(x, y);
		}
		else if (command == "tap" && words.Length == 2 && Host.drawn.Any(d => d.name == words[1]))
		{
			Rect r = Host.drawn.Last(d => d.name == words[1]).rect;
			Host.Tap(r.x + r.width / 2f, r.y + r.height / 2f);
		}
		else if (command == "key" && words.Length == 2 && Enum.TryParse(words[1], out key))
		{
			Host.Key(key);
		}
		else if (command == "click" && named)
		{
			Host.Send(named, "OnMouseDown");
		}
		else if (command == "shoot" && named && words.Length == 3 && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
		{
			// The player's gun is not part of the scripts: the bullet appears y units above the target.
			GameObject bullet = new GameObject("bullet") { tag = "Bullet" };
			bullet.transform.position = named.transform.position + new Vector3(0f, y, 0f);
			bullet.AddComponent<bulletdestroy>();
			bullet.AddComponent<TimedObjectDestructor>();
		}
		else if (command == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
		{
			for (float t = 0f; t < y - 0.001f && !Host.quit; t += Frame)
			{
				Host.Frame(Frame);
			}
			return true;
		}
		else if (command == "show" && words.Length == 1)
		{
			foreach (GameObject o in Host.objects)
			{
				string shown = o.guiText.text != string.Empty ? " text \"" + o.guiText.text + "\"" : o.guiTexture.texture ? " texture " + o.guiTexture.texture.name : string.Empty;
				Console.WriteLine("  " + o.name + (o.active ? string.Empty : " (inactive)") + " [" + o.tag + "] at " + o.transform.position + shown);
			}
			Console.WriteLine("  hiddenRabbits " + guiscript.hiddenRabbits + ", killedRabbits " + guiscript.killedRabbits + ", score " + score.Sco);
			return true;
		}
		else
		{
			return false;
		}
		// The frame that takes the command, and one that shows what it did.
		Host.Frame(Frame);
		Host.Frame(Frame);
		return true;
	}

	// The log lines since mark, a line repeated frame after frame folded into one, then what the GUI drew.
	private static void Print(int mark)
	{
		foreach (IGrouping<string, string> lines in Host.log.Skip(mark).GroupBy(l => l))
		{
			Console.WriteLine("  " + lines.Key + (lines.Count() > 1 ? " (x" + lines.Count() + ")" : string.Empty));
		}
		foreach (Host.Drawn d in Host.drawn)
		{
			Console.WriteLine("  | " + d.kind + " " + (d.name ?? string.Empty).Replace("\n", "\\n") + " " + d.rect);
		}
	}
}
