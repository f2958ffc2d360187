// Stands in for the Unity engine: application, screen, input, time, saved settings and the Android
// calls that the scripts make. Each outward effect is a line of Host's log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// The level loads at the end of the frame.
		public static void LoadLevel(int index)
		{
			Host.Log("LoadLevel: " + index);
			Host.level = index;
		}

		public static void OpenURL(string url)
		{
			Host.Log("OpenURL: " + url);
		}

		public static void Quit()
		{
			Host.Log("Quit");
			Host.quit = true;
		}

		// The current culture's language, as "Spanish" in "Spanish (Spain)"; Unknown for the invariant culture.
		public static SystemLanguage systemLanguage
		{
			get
			{
				SystemLanguage language;
				return Enum.TryParse(CultureInfo.CurrentCulture.EnglishName.Split(' ')[0], out language) ? language : SystemLanguage.Unknown;
			}
		}
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Unknown
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public enum KeyCode
	{
		Escape = 27,
		Home = 278
	}

	public static class Input
	{
		internal static KeyCode? down;

		public static bool GetKeyDown(KeyCode key)
		{
			return down == key;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }

		public static float timeScale = 1f;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large = 0
	}

	public static class Handheld
	{
		private static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
			Handheld.style = style;
		}

		public static void StartActivityIndicator()
		{
			Host.Log("spinner started: " + style);
		}
	}

	// A Java object of an Android plug-in: here, the class of that full name in this library, called by reflection.
	public class AndroidJavaObject
	{
		private readonly object instance;

		public AndroidJavaObject(string className, params object[] args)
		{
			instance = Activator.CreateInstance(Type.GetType(className, true), args);
		}

		public void Call(string methodName, params object[] args)
		{
			Call<object>(methodName, args);
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			return (ReturnType)instance.GetType().GetMethod(methodName).Invoke(instance, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
