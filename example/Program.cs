using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays scene 0 from commands, one a line, the way a phone feeds Unity: a frame is 1/60 s, screen
/// pixels count from the bottom left.
/// </summary>
public static class Session {

	const float frame = 1f / 60;

	/// <summary>Builds scene 0 on a 1080x1920 screen and runs its first frame.</summary>
	public static string Start () {
		Screen.width = 1080;
		Screen.height = 1920;
		Host.levels = new Action[] { Scene0.Build };
		Host.LoadLevel (0);
		Host.Frame (frame);
		return Status ();
	}

	/// <summary>wait S, touch X Y S, touch2 X1 Y1 X2 Y2 S, click X Y or key space; then the status.</summary>
	public static string Run (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		float[] a = words.Skip (1).Select (w => float.TryParse (w, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : float.NaN).ToArray ();
		switch ((words.FirstOrDefault (), a.Any (float.IsNaN) ? -1 : a.Length)) {
			case ("wait", 1):
				for (int i = 0; i < Frames (a[0]); i++) Host.Frame (frame);
				break;
			case ("touch", 3):
				Touch (a[2], new Vector2 (a[0], a[1]));
				break;
			case ("touch2", 5):
				Touch (a[4], new Vector2 (a[0], a[1]), new Vector2 (a[2], a[3]));
				break;
			case ("click", 2):
				Input.mousePosition = new Vector3 (a[0], a[1], 0);
				Input.mouseDown = true;
				Host.Frame (frame);
				Input.mouseUp = true;
				Host.Frame (frame);
				break;
			case ("key", -1) when words.Length == 2 && words[1] == "space":
				Input.keyUp = KeyCode.Space;
				Host.Frame (frame);
				break;
			default:
				return "unknown command: " + line;
		}
		return Status ();
	}

	/// <summary>Began, then Stationary frames for the seconds held, then Ended.</summary>
	static void Touch (float seconds, params Vector2[] fingers) {
		Fingers (TouchPhase.Began, fingers);
		for (int i = 0; i < Frames (seconds); i++) Fingers (TouchPhase.Stationary, fingers);
		Fingers (TouchPhase.Ended, fingers);
	}

	static void Fingers (TouchPhase phase, Vector2[] fingers) {
		Input.touches = fingers.Select (p => new Touch { phase = phase, position = p }).ToArray ();
		Host.Frame (frame);
	}

	static int Frames (float seconds) {
		return (int) Math.Round (seconds / frame);
	}

	public static string Status () {
		GameObject ship = Host.objects.First (o => o.name == "ship");
		string state = GameManager.gameOver ? "over" : !GameManager.gameStart ? "menu" : ship.GetComponent<Renderer> ().enabled ? "playing" : "crashed";
		int obstacles = Host.objects.Count (o => o.GetComponent<obs1master> () != null);
		string gui = GUI.drawn.Count == 0 ? "" : " | gui: " + string.Join (" ", GUI.drawn);
		return FormattableString.Invariant ($"[{state}] score {Score.score} best {PlayerPrefs.GetInt ("HighScore")} level {enemycreator.levelUp} ship x {ship.transform.position.x:0.00} obstacles {obstacles}{gui}");
	}
}

static class Program {

	static void Main () {
		// One fixed seed, so that a session plays the same each time.
		UnityEngine.Random.seed = 35;
		Console.WriteLine (Session.Start ());
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Console.WriteLine ("> " + line);
			Console.WriteLine (Session.Run (line));
		}
	}
}
