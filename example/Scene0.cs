/*
 * Builds level 0 for the host. Build places each object in world units through Make, which adds it
 * to Host.objects, attaches the listed components and fills their public texture, clip and skin
 * fields with blank objects. The obstacles and both pipe templates are assembled the same way,
 * then taken out of the scene with Host.Prefab, so only their copies run Start, Update and
 * triggers. Build runs on a freshly cleared scene whenever Host.LoadLevel(0) runs.
 */
using System;
using UnityEngine;

/// <summary>
/// The host's part of the editor: scene 0 built from the game's scripts, with blank placeholders
/// for art and sound. The camera shows 5 units each way from the middle, 192 px a unit on a
/// 1080x1920 screen.
/// </summary>
public static class Scene0 {

	public static void Build () {
		Make ("Main Camera", 0, 0, typeof (Camera), typeof (AudioSource), typeof (audio1), typeof (ShakeCamera));
		GameObject ship = Make ("ship", 0, -3.5f, typeof (PolygonCollider2D), typeof (SpriteRenderer), typeof (hero));
		// The ship's box is 0.8 units square and centred on its position. Collider2D.Overlaps
		// tests it against the other boxes.
		ship.GetComponent<Collider2D> ().size = new Vector2 (0.8f, 0.8f);
		// Both particle systems are handed to hero by field, because GetComponent<ParticleSystem>
		// would only find the first.
		ship.GetComponent<hero> ().trail = ship.AddComponent<ParticleSystem> ();
		ship.GetComponent<hero> ().crash = ship.AddComponent<ParticleSystem> ();
		Make ("GameManager", 0, 0, typeof (GameManager));

		// Each obstacle blocks the lanes under its width: 3 covers two of the ship's lanes.
		enemycreator creator = Make ("enemycreator", 0, 10, typeof (enemycreator)).GetComponent<enemycreator> ();
		float[] widths = { 3, 3, 1, 1, 1, 3, 1, 3.2f, 3.2f, 1, 1, 3, 3 };
		for (int i = 1; i <= widths.Length; i++) {
			// Type.GetField finds public fields by name, so enemycreator's obs1 to obs13 each get
			// one prefab. The index is widths[i - 1] because the names count from 1: obs8, for
			// example, gets width 3.2.
			typeof (enemycreator).GetField ("obs" + i).SetValue (creator, Obstacle ("obs" + i, widths[i - 1]));
		}

		Make ("score", 0, 4, typeof (TextMesh), typeof (Score));
		Make ("best", 0, -4, typeof (TextMesh), typeof (best_score));
		acvtitles rank = Make ("rank", 0, -4.3f, typeof (TextMesh), typeof (acvtitles)).GetComponent<acvtitles> ();
		rank.limit1 = 10;
		rank.limit2 = 30;
		rank.limit3 = 60;
		Medal ("bronze medal", -1, 10, 0.8f, 0.5f, 0.2f);
		Medal ("silver medal", 0, 30, 0.75f, 0.75f, 0.75f);
		Medal ("gold medal", 1, 60, 1, 0.84f, 0);
		Make ("flash", 0, 0, typeof (SpriteRenderer), typeof (blastBg)).GetComponent<blastBg> ().decreaseFactor = 2;

		Make ("title", 0, 3, typeof (play));
		// At 192 px a unit, this 2x1 box covers screen pixels 348 to 732 across and 864 to 1056
		// up. A click at 540 960 lands inside it.
		Make ("play", 0, 0, typeof (Collider2D), typeof (play)).GetComponent<Collider2D> ().size = new Vector2 (2, 1);
		Make ("leaderboard", -1.5f, -1.5f, typeof (Collider2D), typeof (leaderboard_btn));
		Make ("rate", 1.5f, -1.5f, typeof (Collider2D), typeof (leaderboard_btn));
		Make ("moregames", 0, -2.2f, typeof (Collider2D), typeof (leaderboard_btn));
		Make ("tap right", 1.5f, -3.5f, typeof (Renderer), typeof (tap));
		Make ("tap left", -1.5f, -3.5f, typeof (Renderer), typeof (tap_new));
		Make ("steering hint", 0, -2, typeof (Renderer), typeof (tutrorial));
		Make ("gameover score", 0, 2, typeof (TextMesh), typeof (gameover_score));
		Make ("game over", 0, 2.5f, typeof (TextMesh), typeof (Renderer), typeof (game_score));

		// Off to the left, out of the obstacles' way.
		Make ("effects", -4.2f, 0, typeof (effects));
		Make ("hero2", -4.2f, 12, typeof (Collider2D), typeof (hero2));
		Make ("gui", 0, 0, typeof (guiManager));
		// The box covers x from -6 to 6 and y from -15 to -13.
		Make ("obstacle zone", 0, -14, typeof (Collider2D), typeof (destroyobs)).GetComponent<Collider2D> ().size = new Vector2 (12, 2);

		spawn spawner = Make ("spawn", 6, 4.5f, typeof (spawn)).GetComponent<spawn> ();
		// Make first puts the template in the scene. Host.Prefab then takes it out, so the
		// template itself never gets Start or Update.
		spawner.pipes = Host.Prefab (Make ("pipes", 0, 0, typeof (Collider2D), typeof (move)));
		spawner.delayTime = 3;
		obstacle updown = Make ("obstacle", 6, 1, typeof (obstacle)).GetComponent<obstacle> ();
		updown.pipes = Host.Prefab (Make ("updown pipes", 0, 0, typeof (Collider2D), typeof (move_updown)));
		updown.delayTime = 2;
		Make ("scroll zone", -12, 2, typeof (Collider2D), typeof (destroy)).GetComponent<Collider2D> ().size = new Vector2 (2, 8);
	}

	/// <summary>An obstacle prefab: the falling root and one Enemy block below it.</summary>
	static GameObject Obstacle (string name, float width) {
		GameObject root = Make (name, 0, 0, typeof (obs1master));
		root.GetComponent<obs1master> ().passedY = -4.5f;
		// The block is a child, so it moves when obs1master translates the root. Host.Prefab and
		// Copy also carry it along with the root.
		GameObject block = Make (name + " block", 0, 0, typeof (Collider2D));
		block.tag = "Enemy";
		block.GetComponent<Collider2D> ().size = new Vector2 (width, 0.5f);
		block.transform.parent = root.transform;
		return Host.Prefab (root);
	}

	static void Medal (string name, float x, int limit, float red, float green, float blue) {
		acvclass medal = Make (name, x, -4.8f, typeof (SpriteRenderer), typeof (acvclass)).GetComponent<acvclass> ();
		// These limits match rank's limit1 to limit3 set in Build.
		medal.limit = limit;
		medal.red = red;
		medal.green = green;
		medal.blue = blue;
		medal.alpha = 1;
	}

	/// <summary>An object with the components, its textures, clips and skins blank ones named after their fields.</summary>
	static GameObject Make (string name, float x, float y, params Type[] components) {
		GameObject go = new GameObject (name);
		go.transform.position = new Vector3 (x, y, 0);
		foreach (Type type in components) {
			Component c = go.AddComponent (type);
			// AddComponent has already sent Awake, so Awake sees these fields unset. Fields of any
			// other type are left as they are.
			foreach (var field in type.GetFields ()) {
				if (field.FieldType == typeof (Texture2D) || field.FieldType == typeof (AudioClip) || field.FieldType == typeof (GUISkin)) {
					UnityEngine.Object blank = (UnityEngine.Object) Activator.CreateInstance (field.FieldType);
					blank.name = field.Name;
					field.SetValue (c, blank);
				}
			}
		}
		return go;
	}
}
