// Stands in for the Unity engine: objects, components and the behaviours that the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			Host.destroys.Add(new KeyValuePair<Object, double>(obj, Host.now + t));
		}

		public static void DestroyObject(Object obj)
		{
			Destroy(obj);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public Animation animation { get { return gameObject.animation; } }

		public AudioSource audio { get { return gameObject.audio; } }

		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public bool active = true;
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public readonly Animation animation;
		public readonly AudioSource audio;
		public readonly GUITexture guiTexture;
		public readonly GUIText guiText;

		/// <summary>
		/// Every new object here carries a Transform, Animation, AudioSource, GUITexture and
		/// GUIText, so those fields are never null, whereas a new Unity GameObject has only a
		/// Transform.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			Host.objects.Add(this);
			transform = AddComponent<Transform>();
			animation = AddComponent<Animation>();
			audio = AddComponent<AudioSource>();
			guiTexture = AddComponent<GUITexture>();
			guiText = AddComponent<GUIText>();
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(o => o.active && o.name == name);
		}

		/// <summary>
		/// No tag list is kept, so an unknown tag gives null here, unlike Unity, which throws for a
		/// tag that is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Host.objects.FirstOrDefault(o => o.active && o.tag == tag);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;

		public static void print(object message)
		{
			Host.Log("print: " + message);
		}

		// A repeat rate of 0 calls once.
		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invokes.Add(new Host.Call { behaviour = this, method = methodName, due = Host.now + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Host.invokes.RemoveAll(c => c.behaviour == this && c.method == methodName);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Host.Resume(this, routine);
			return new Coroutine();
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			return StartCoroutine(routine);
		}

		internal void Send(string methodName, params object[] args)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
			}
		}
	}

	public sealed class Coroutine
	{
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		/// <summary>
		/// The parent link is used only by destruction and DetachChildren; position and rotation
		/// are world values that do not follow the parent, as they would in Unity.
		/// </summary>
		public Transform parent;

		// Unity's angles: z, then x, then y, each in [0, 360).
		public Vector3 eulerAngles
		{
			get
			{
				Quaternion q = rotation;
				double x = Math.Asin(Math.Clamp(2.0 * (q.w * q.x - q.y * q.z), -1.0, 1.0));
				double y = Math.Atan2(2.0 * (q.x * q.z + q.w * q.y), 1.0 - 2.0 * (q.x * q.x + q.y * q.y));
				double z = Math.Atan2(2.0 * (q.x * q.y + q.w * q.z), 1.0 - 2.0 * (q.x * q.x + q.z * q.z));
				return new Vector3(Mathf.Repeat((float)(x * Mathf.Rad2Deg), 360f), Mathf.Repeat((float)(y * Mathf.Rad2Deg), 360f), Mathf.Repeat((float)(z * Mathf.Rad2Deg), 360f));
			}
		}

		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void LookAt(Vector3 worldPosition)
		{
			rotation = Quaternion.LookRotation(worldPosition - position);
		}

		public void LookAt(Transform target)
		{
			LookAt(target.position);
		}

		public void DetachChildren()
		{
			foreach (GameObject child in Host.objects)
			{
				if (child.transform.parent == this)
				{
					child.transform.parent = null;
				}
			}
		}
	}

	public enum PlayMode
	{
		StopAll = 4
	}

	public sealed class AnimationState
	{
		public float speed = 1f;
	}

	public class Animation : Component
	{
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		private string playing;

		public AnimationState this[string name]
		{
			get
			{
				// An unknown name gets a fresh state here, whereas Unity's indexer gives null for
				// a clip the Animation lacks.
				if (!states.ContainsKey(name))
				{
					states[name] = new AnimationState();
				}
				return states[name];
			}
		}

		public void Play(string animation, PlayMode mode)
		{
			if (playing != animation)
			{
				playing = animation;
				Host.Log("animation: " + gameObject.name + " plays " + animation);
			}
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Host.Log("audio play: " + (clip ? clip.name : "no clip") + " on " + gameObject.name);
		}

		public void Stop()
		{
			if (isPlaying)
			{
				isPlaying = false;
				Host.Log("audio stop: " + gameObject.name);
			}
		}

		public void PlayOneShot(AudioClip clip)
		{
			Host.Log("audio play one shot: " + (clip ? clip.name : "no clip") + " on " + gameObject.name);
		}
	}

	public class AudioClip : Object
	{
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUITexture : Component
	{
		public Texture texture;
	}

	public class GUIText : Component
	{
		public string text = string.Empty;
	}

	public class Collision
	{
		public GameObject other;
	}

	public sealed class AddComponentMenuAttribute : Attribute
	{
		public AddComponentMenuAttribute(string menuName)
		{
		}
	}
}
