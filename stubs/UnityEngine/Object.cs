// Stand-in for the Unity engine: objects, components and behaviours. Only what the game's
// scripts, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>An active copy of a prefab, with its components and children, placed in the scene.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = ((GameObject) original).Copy (null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>The object and its children leave the scene at the end of the frame.</summary>
		public static void Destroy (Object obj) {
			if (obj is GameObject) ((GameObject) obj).destroyed = true;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool destroyed;

		/// <summary>A new object is in the scene; the host takes a prefab out with Host.Prefab.</summary>
		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Host.objects.Add (this);
		}

		internal bool dead { get { return destroyed || (transform.parent != null && transform.parent.gameObject.dead); } }

		public Component AddComponent (Type type) {
			Component c = (Component) Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			Host.Send (c, "Awake");
			return c;
		}

		public T AddComponent<T> () where T : Component {
			return (T) AddComponent (typeof (T));
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		internal GameObject Copy (Transform parent) {
			GameObject copy = new GameObject (name) { tag = tag };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			foreach (Component c in components.Where (c => c != transform)) {
				Component k = c.Clone ();
				k.gameObject = copy;
				copy.components.Add (k);
			}
			foreach (Transform child in transform.children.ToList ()) child.gameObject.Copy (copy.transform);
			foreach (Component c in copy.components) Host.Send (c, "Awake");
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public new string name { get { return gameObject.name; } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		internal Component Clone () {
			return (Component) MemberwiseClone ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		/// <summary>Runs the routine at once up to its first yield; the frame loop resumes it.</summary>
		public void StartCoroutine (IEnumerator routine) {
			Host.Resume (this, routine);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	/// <summary>No rotation or scale: a child's position is its parent's plus its local position.</summary>
	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform> ();
		private Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public void Translate (float x, float y, float z) {
			localPosition = localPosition + new Vector3 (x, y, z);
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class RequireComponent : Attribute {
		public RequireComponent (Type type) {
		}
	}
}
