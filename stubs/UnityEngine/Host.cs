// Stand-in for the Unity engine: the host's own part, which Unity does itself. It keeps the scene,
// loads a level and runs one frame; the example and the tests call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Host {
		/// <summary>The scene's objects, children included.</summary>
		public static readonly List<GameObject> objects = new List<GameObject> ();
		/// <summary>The builders of the levels, by index; Application.LoadLevel calls them.</summary>
		public static Action[] levels = new Action[0];
		internal static int? levelToLoad;
		private static readonly List<Routine> routines = new List<Routine> ();
		private static HashSet<Tuple<Collider2D, Collider2D>> touching = new HashSet<Tuple<Collider2D, Collider2D>> ();

		private class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float resumeAt;
		}

		public static void LoadLevel (int level) {
			objects.Clear ();
			routines.Clear ();
			touching.Clear ();
			levels[level] ();
		}

		/// <summary>Takes a host-made object and its children out of the scene, to serve as a prefab.</summary>
		public static GameObject Prefab (GameObject root) {
			objects.RemoveAll (o => o == root || IsBelow (o.transform, root.transform));
			return root;
		}

		private static bool IsBelow (Transform t, Transform root) {
			return t.parent != null && (t.parent == root || IsBelow (t.parent, root));
		}

		/// <summary>One frame: Start, Update, coroutines, triggers, OnGUI, then destroyed objects go.</summary>
		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> live = Behaviours ();
			foreach (MonoBehaviour b in live.Where (b => b.enabled && !b.started)) {
				b.started = true;
				Send (b, "Start");
			}
			foreach (MonoBehaviour b in live.Where (b => b.enabled)) Send (b, "Update");
			foreach (Routine r in routines.ToList ()) {
				if (Time.time >= r.resumeAt && !r.owner.gameObject.dead) Step (r);
			}
			Triggers ();
			GUI.drawn.Clear ();
			foreach (MonoBehaviour b in Behaviours ().Where (b => b.enabled)) Send (b, "OnGUI");
			objects.RemoveAll (o => o.dead);
			Input.Clear ();
			if (levelToLoad != null) {
				int level = levelToLoad.Value;
				levelToLoad = null;
				LoadLevel (level);
			}
		}

		internal static List<Collider2D> Colliders () {
			return objects.SelectMany (o => o.components.OfType<Collider2D> ()).Where (c => c.enabled).ToList ();
		}

		private static List<MonoBehaviour> Behaviours () {
			return objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}

		/// <summary>OnTriggerEnter2D on both objects when two enabled boxes begin to overlap.</summary>
		private static void Triggers () {
			List<Collider2D> colliders = Colliders ();
			HashSet<Tuple<Collider2D, Collider2D>> now = new HashSet<Tuple<Collider2D, Collider2D>> ();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider2D a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || !a.Overlaps (b.transform.position, b.size)) continue;
					now.Add (Tuple.Create (a, b));
					if (touching.Contains (Tuple.Create (a, b))) continue;
					foreach (Component c in a.gameObject.components.ToList ()) Send (c, "OnTriggerEnter2D", b);
					foreach (Component c in b.gameObject.components.ToList ()) Send (c, "OnTriggerEnter2D", a);
				}
			}
			touching = now;
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator steps) {
			Routine r = new Routine { owner = owner, steps = steps };
			routines.Add (r);
			Step (r);
		}

		private static void Step (Routine r) {
			if (!r.steps.MoveNext ()) {
				routines.Remove (r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
		}

		/// <summary>Calls a handler by name, as Unity does, so private ones run too.</summary>
		internal static void Send (object target, string method, params object[] args) {
			MethodInfo m = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke (target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
