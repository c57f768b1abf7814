// Stand-in for the Unity engine: the immediate-mode GUI. Nothing is drawn: the host reads what the
// last frame's labels and textures were.
using System.Collections.Generic;

namespace UnityEngine {

	public class Texture2D : Object {
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
	}

	public class GUISkin : Object {
		private readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle> ();

		public GUIStyle GetStyle (string styleName) {
			if (!styles.ContainsKey (styleName)) styles[styleName] = new GUIStyle ();
			return styles[styleName];
		}
	}

	/// <summary>Rects run down from the top of the screen.</summary>
	public static class GUI {
		/// <summary>Label texts, and texture names in brackets, in the order the last frame drew them.</summary>
		public static readonly List<string> drawn = new List<string> ();

		public static void Label (Rect position, string text, GUIStyle style) {
			drawn.Add (text);
		}

		public static void DrawTexture (Rect position, Texture2D image) {
			drawn.Add ("[" + image.name + "]");
		}

		/// <summary>True on the frame the mouse is released inside the rect.</summary>
		public static bool Button (Rect position, string text) {
			return Input.GetMouseButtonUp (0) && position.Contains (new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			return Button (position, text);
		}
	}
}
