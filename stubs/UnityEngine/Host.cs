// Stands in for the Unity engine: the host's side, for the example and the tests. It runs frames,
// gives taps, keys and messages, loads levels through the host's scene builder and keeps the log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		public struct Drawn
		{
			public string kind;
			public string name;
			public Rect rect;
		}

		internal sealed class Call
		{
			public MonoBehaviour behaviour;
			public string method;
			public double due;
			public float rate;
		}

		private sealed class Routine
		{
			public MonoBehaviour behaviour;
			public IEnumerator routine;
			public double due;
			public int frame;
		}

		// Game time may run a hair short of a wait made of whole frames.
		private const double Slack = 1e-4;

		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> log = new List<string>();
		public static Action<string> echo = Console.WriteLine;
		public static readonly List<Drawn> drawn = new List<Drawn>();
		public static Action<int> sceneBuilder;
		public static bool quit;

		internal static readonly List<Call> invokes = new List<Call>();
		internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static (float x, float y)? tap;
		internal static double now;
		internal static int level = -1;
		private static readonly List<Routine> routines = new List<Routine>();
		private static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
		private static (float x, float y)? nextTap;
		private static KeyCode? nextKey;
		private static int frame;

		public static void Log(string line)
		{
			log.Add(line);
			echo?.Invoke(line);
		}

		public static void Tap(float x, float y)
		{
			nextTap = (x, y);
		}

		public static void Key(KeyCode key)
		{
			nextKey = key;
		}

		public static void Send(GameObject target, string message, params object[] args)
		{
			foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToArray())
			{
				behaviour.Send(message, args);
			}
		}

		public static void Frame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			Input.down = nextKey;
			nextKey = null;
			// Awake reaches a behaviour only at the start of the next frame, with Start right
			// after it, whereas Unity calls Awake as soon as the component is added.
			foreach (MonoBehaviour b in Behaviours(false).Where(b => !b.awoken))
			{
				b.awoken = true;
				b.Send("Awake");
			}
			foreach (MonoBehaviour b in Behaviours(false).Where(b => !b.started))
			{
				b.started = true;
				b.Send("Start");
			}
			Message("Update");
			RunInvokes();
			foreach (Routine r in routines.ToArray())
			{
				// A routine here stops only when its behaviour is destroyed, so one on an inactive
				// object keeps running, whereas Unity stops coroutines when their object is
				// deactivated.
				if (!r.behaviour || r.frame < frame && r.due <= now + Slack)
				{
					routines.Remove(r);
					if (r.behaviour)
					{
						Resume(r.behaviour, r.routine);
					}
				}
			}
			Message("LateUpdate");
			drawn.Clear();
			tap = nextTap;
			nextTap = null;
			Message("OnGUI");
			tap = null;
			Input.down = null;
			Contacts();
			foreach (KeyValuePair<Object, double> d in destroys.Where(d => d.Value <= now + Slack).ToArray())
			{
				destroys.Remove(d);
				Kill(d.Key);
			}
			if (level >= 0)
			{
				ClearScene();
				Application.loadedLevel = level;
				level = -1;
				sceneBuilder?.Invoke(Application.loadedLevel);
			}
		}

		public static void Reset()
		{
			ClearScene();
			log.Clear();
			drawn.Clear();
			touching.Clear();
			PlayerPrefs.values.Clear();
			Random.generator = new System.Random(1);
			Time.timeScale = 1f;
			Screen.width = 1280;
			Screen.height = 720;
			Application.loadedLevel = 0;
			level = -1;
			now = 0;
			quit = false;
			nextTap = null;
			nextKey = null;
		}

		// Every object goes, with what was waiting to be called or destroyed.
		private static void ClearScene()
		{
			foreach (GameObject o in objects.ToArray())
			{
				Kill(o);
			}
			invokes.Clear();
			routines.Clear();
			destroys.Clear();
		}

		internal static void Resume(MonoBehaviour behaviour, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				routines.Add(new Routine { behaviour = behaviour, routine = routine, due = now + (wait != null ? wait.seconds : 0f), frame = frame });
			}
		}

		private static IEnumerable<MonoBehaviour> Behaviours(bool started)
		{
			return objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => !started || b.started).ToArray();
		}

		private static void Message(string name)
		{
			foreach (MonoBehaviour b in Behaviours(true))
			{
				b.Send(name);
			}
		}

		// A repeating call that fell more than one period behind is made again in the same frame.
		private static void RunInvokes()
		{
			foreach (Call c in invokes.ToArray())
			{
				while (invokes.Contains(c) && c.due <= now + Slack)
				{
					if (c.rate > 0f)
					{
						c.due += c.rate;
					}
					else
					{
						invokes.Remove(c);
					}
					if (c.behaviour)
					{
						c.behaviour.Send(c.method);
					}
					else
					{
						invokes.Remove(c);
					}
				}
			}
		}

		// Two live objects within one unit of each other touch; each gets OnCollisionEnter once.
		private static void Contacts()
		{
			GameObject[] live = objects.Where(o => o.active).ToArray();
			HashSet<(GameObject, GameObject)> contacts = new HashSet<(GameObject, GameObject)>();
			for (int i = 0; i < live.Length; i++)
			{
				for (int j = i + 1; j < live.Length; j++)
				{
					GameObject a = live[i], b = live[j];
					// Any two active objects within one unit collide here, with no colliders,
					// rigidbodies or physics step, which Unity needs before it sends
					// OnCollisionEnter.
					if (Vector3.Distance(a.transform.position, b.transform.position) <= 1f && contacts.Add((a, b)) && !touching.Contains((a, b)))
					{
						Send(a, "OnCollisionEnter", new Collision { other = b });
						Send(b, "OnCollisionEnter", new Collision { other = a });
					}
				}
			}
			touching = contacts;
		}

		// A destroyed object takes its components and its children with it.
		private static void Kill(Object obj)
		{
			if (!obj)
			{
				return;
			}
			// A destroyed component is only flagged here: it stays in its object's list, and a
			// destroyed behaviour still gets messages, whereas Unity removes the component.
			obj.destroyed = true;
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
			{
				objects.Remove(gameObject);
				foreach (Component component in gameObject.components)
				{
					component.destroyed = true;
				}
				foreach (GameObject child in objects.Where(o => o.transform.parent == gameObject.transform).ToArray())
				{
					Kill(child);
				}
			}
		}
	}
}
