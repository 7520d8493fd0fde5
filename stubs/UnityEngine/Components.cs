// Stand-in for the engine's components (the engine itself can't be had here): what is drawn, what
// collides and what sounds, with no art, physics bodies or audio behind them.
using System;

namespace UnityEngine
{
	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material ();
		public string sortingLayerName = "Default";

		public Bounds bounds {
			get { return new Bounds (transform.position, transform.localScale); }
		}

		internal override Component CopyTo (GameObject owner) {
			Renderer copy = (Renderer)base.CopyTo (owner);
			copy.material = new Material { color = material.color };
			return copy;
		}
	}

	public class Material {
		public Color color = new Color (1f, 1f, 1f, 1f);
	}

	public struct Bounds {
		public Vector3 center;
		public Vector3 size;

		public Bounds (Vector3 center, Vector3 size) {
			this.center = center;
			this.size = size;
		}

		public Vector3 extents { get { return size * 0.5f; } }
	}

	// A box the size of its object, compared in the plane.
	public class Collider2D : Component {
		public bool enabled = true;

		public bool OverlapPoint (Vector2 point) {
			return Reaches (point, Vector3.zero);
		}

		internal bool Overlaps (Collider2D other) {
			return Reaches (other.transform.position, other.transform.localScale * 0.5f);
		}

		// Whether a box with that centre and half size overlaps this one.
		bool Reaches (Vector3 center, Vector3 extents) {
			Vector3 distance = center - transform.position;
			Vector3 reach = transform.localScale * 0.5f + extents;
			return Math.Abs (distance.x) < reach.x && Math.Abs (distance.y) < reach.y;
		}
	}

	public class Rigidbody2D : Component {
	}

	public class AudioClip : Object {
	}

	// Playing writes the clip's name.
	public class AudioSource : Component {
		public AudioClip clip;

		public void Play () {
			Console.WriteLine ("sound " + clip.name);
		}
	}

	// The one camera: orthographic and centred on the origin, showing ten world units from the
	// bottom of the screen to the top.
	public class Camera : Component {
		public float farClipPlane = 1000f;
		static float unitsPerPixel { get { return 10f / Screen.height; } }

		public static Camera main { get; } = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return new Vector3 ((position.x - Screen.width / 2f) * unitsPerPixel, (position.y - Screen.height / 2f) * unitsPerPixel, position.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 position) {
			return new Vector3 (position.x / unitsPerPixel + Screen.width / 2f, position.y / unitsPerPixel + Screen.height / 2f, position.z);
		}
	}
}
