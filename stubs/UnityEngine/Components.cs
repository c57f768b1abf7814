// Stand-in for the Unity engine: the built-in components. Nothing is drawn or played; each keeps
// the state the scripts set, for the host to read.
using System;
using System.Linq;

namespace UnityEngine {

	public class Renderer : Behaviour {
	}

	public class SpriteRenderer : Renderer {
		public Color color = Color.white;
	}

	public class TextMesh : Component {
		public string text = "";
		public Color color = Color.white;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public float volume = 1;

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
		}
	}

	public class ParticleSystem : Component {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	/// <summary>A box of the size the host sets, centred on the object's position.</summary>
	public class Collider2D : Behaviour {
		public Vector2 size = new Vector2 (1, 1);

		internal bool Overlaps (Vector2 centre, Vector2 otherSize) {
			Vector3 p = transform.position;
			return Math.Abs (p.x - centre.x) * 2 < size.x + otherSize.x && Math.Abs (p.y - centre.y) * 2 < size.y + otherSize.y;
		}
	}

	public class PolygonCollider2D : Collider2D {
	}

	/// <summary>Orthographic, looking down z at its current position.</summary>
	public class Camera : Behaviour {
		public float orthographicSize = 5;

		public static Camera main {
			get { return Host.objects.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null); }
		}

		public Ray ScreenPointToRay (Vector3 position) {
			Vector3 p = transform.position;
			float unitsPerPixel = 2 * orthographicSize / Screen.height;
			Vector3 origin = new Vector3 (p.x + (position.x - Screen.width / 2f) * unitsPerPixel, p.y + (position.y - Screen.height / 2f) * unitsPerPixel, p.z);
			return new Ray { origin = origin, direction = new Vector3 (0, 0, 1) };
		}
	}

	public static class Physics2D {
		/// <summary>The first enabled collider whose box holds the ray's point.</summary>
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction) {
			return new RaycastHit2D { collider = Host.Colliders ().FirstOrDefault (c => c.Overlaps (origin, new Vector2 ())) };
		}
	}
}
