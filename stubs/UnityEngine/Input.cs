// Stand-in for the Unity engine: input, time, screen, PlayerPrefs, Debug and Application. The host
// sets the input, the frame's time and the screen size.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Space }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>What the host sets for one frame; cleared at the frame's end.</summary>
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool mouseDown, mouseUp;
		public static KeyCode keyUp;

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch (int index) {
			return touches[index];
		}

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp (int button) {
			return button == 0 && mouseUp;
		}

		public static bool GetKeyUp (KeyCode key) {
			return key == keyUp;
		}

		internal static void Clear () {
			touches = new Touch[0];
			mouseDown = mouseUp = false;
			keyUp = KeyCode.None;
		}
	}

	public static class Time {
		public static float deltaTime, time;
	}

	public static class Screen {
		public static int width, height;
	}

	/// <summary>Kept in memory for the process.</summary>
	public static class PlayerPrefs {
		private static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			int value;
			return values.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static void DeleteAll () {
			values.Clear ();
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {
		/// <summary>False: the game runs as on a phone.</summary>
		public static bool isEditor;

		public static void OpenURL (string url) {
			Debug.Log ("OpenURL " + url);
		}

		/// <summary>At the end of the frame the scene is cleared and the host builds the level again.</summary>
		public static void LoadLevel (int level) {
			Host.levelToLoad = level;
		}
	}
}
