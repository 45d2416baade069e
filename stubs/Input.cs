// Stand-in for the Unity engine's static services, which is not rebuilt here: time, scene loading,
// prefs, input, screen, log, random numbers and immediate-mode drawing, as far as the game's scripts
// call them. There is no network, display or device: what would reach one is written to the console.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Game time: deltaTime and time are scaled by timeScale, so both stand still at 0.
	/// </summary>
	public static class Time {
		public static float time, deltaTime, timeScale = 1f;
	}

	public static class Application {
		public static string loadedLevelName;
		internal static string pendingLevel;

		/// <summary>
		/// The level replaces the scene at the end of the frame.
		/// </summary>
		public static void LoadLevel (string name) {
			pendingLevel = name;
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("URL opened: " + url);
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key) {
			object value;
			return prefs.TryGetValue (key, out value) && value is int ? (int) value : 0;
		}

		public static void SetInt (string key, int value) {
			prefs[key] = value;
		}

		public static string GetString (string key) {
			object value;
			return prefs.TryGetValue (key, out value) && value is string ? (string) value : "";
		}

		public static void SetString (string key, string value) {
			prefs[key] = value;
		}

		public static void DeleteAll () {
			prefs.Clear ();
		}
	}

	public enum KeyCode { A, D, Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7 }

	public enum TouchPhase { Began, Moved }

	public struct Touch {
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>
	/// The keys held and the touches on the screen are set by the example and the tests.
	/// </summary>
	public static class Input {
		public static HashSet<KeyCode> keysHeld = new HashSet<KeyCode> ();
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		public static bool GetKey (KeyCode key) {
			return keysHeld.Contains (key);
		}

		/// <summary>
		/// There is no mouse.
		/// </summary>
		public static float GetAxis (string axisName) {
			return 0f;
		}
	}

	public static class Screen {
		public static int width = 1080, height = 720;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine ("Log: " + message);
		}
	}

	public static class Random {
		static System.Random generator = new System.Random ();

		public static int seed { set { generator = new System.Random (value); } }

		/// <summary>
		/// From min up to but not including max.
		/// </summary>
		public static int Range (int min, int max) {
			return generator.Next (min, max);
		}
	}

	/// <summary>
	/// There is no display: drawing calls draw nothing.
	/// </summary>
	public static class GUI {
		public static int depth;
		public static Color color;

		public static void DrawTexture (Rect position, Texture image) { }
	}

	public class Texture : Object { }

	public class Texture2D : Texture {
		public static Texture2D whiteTexture = new Texture2D ();
	}
}
