// Stand-in for Unity's static services (Time, PlayerPrefs, Screen, Input, Application, Debug,
// AudioListener): the members src/ calls. PlayerPrefs are kept in memory for the run.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get; internal set; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> sInts = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			int value;
			return sInts.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			sInts [key] = value;
		}

		public static void DeleteAll ()
		{
			sInts.Clear ();
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum KeyCode
	{
		None,
		Space,
		Escape,
		UpArrow,
		DownArrow,
		RightArrow,
		LeftArrow
	}

	public static class Input
	{
		internal static HashSet<KeyCode> sHeld = new HashSet<KeyCode> ();
		internal static HashSet<KeyCode> sDown = new HashSet<KeyCode> ();
		internal static HashSet<KeyCode> sUp = new HashSet<KeyCode> ();

		public static bool GetKey (KeyCode key)
		{
			return sHeld.Contains (key);
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return sDown.Contains (key);
		}

		public static bool GetKeyUp (KeyCode key)
		{
			return sUp.Contains (key);
		}

		public static float GetAxis (string axisName)
		{
			if (axisName == "Horizontal") {
				return (GetKey (KeyCode.RightArrow) ? 1 : 0) - (GetKey (KeyCode.LeftArrow) ? 1 : 0);
			}
			return (GetKey (KeyCode.UpArrow) ? 1 : 0) - (GetKey (KeyCode.DownArrow) ? 1 : 0);
		}
	}

	public static class Application
	{
		public static string bundleIdentifier = "com.example.tanks";

		public static event Action quitting;

		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel (string name)
		{
			UnityHost.sLevelToLoad = name;
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL " + url);
		}

		public static void Quit ()
		{
			if (quitting != null) {
				quitting ();
			}
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
		public static float volume = 1;
	}
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.SocialPlatforms
{
}
