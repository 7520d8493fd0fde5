// Stand-in for the engine's player loop (the engine itself can't be had here): the scene's live
// objects, played one frame at a time, with trigger contacts, deferred destroys (each told to the
// object's behaviours) and level loads.
// The host that stands in for the player sets the scenes up and hands in levelLoader.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine {
		// The live objects in the order they were made; prefabs are kept out.
		public static readonly List<GameObject> scene = new List<GameObject> ();
		// Sets up the level that a script asked for.
		public static Action<string> levelLoader;
		internal static string level;
		static double time;
		static readonly List<KeyValuePair<GameObject, double>> destroys = new List<KeyValuePair<GameObject, double>> ();
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)> ();

		// Takes the object and its children out of the scene, to be copied by Instantiate.
		public static GameObject Prefab (GameObject go) {
			foreach (GameObject part in Tree (go))
				scene.Remove (part);
			return go;
		}

		public static void Clear () {
			foreach (GameObject go in scene)
				Gone (go);
			scene.Clear ();
			destroys.Clear ();
			contacts.Clear ();
			level = null;
		}

		// One frame with the pointer pressed at that screen point.
		public static void Tap (Vector3 point) {
			Input.mousePosition = point;
			Input.buttonDown = true;
			Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = point } };
			Frame ();
			Input.buttonDown = false;
			Input.touches = new Touch[0];
		}

		public static void Frame () {
			List<MonoBehaviour> behaviours = Behaviours ();
			foreach (MonoBehaviour behaviour in behaviours)
				Send (behaviour, null);
			foreach (MonoBehaviour behaviour in behaviours)
				Send (behaviour, "FixedUpdate");
			Contacts ();
			foreach (MonoBehaviour behaviour in Behaviours ())
				Send (behaviour, "Update");
			time += Time.deltaTime;
			foreach (KeyValuePair<GameObject, double> due in destroys.Where (d => d.Value <= time).ToList ()) {
				destroys.Remove (due);
				foreach (GameObject part in Tree (due.Key)) {
					Gone (part);
					scene.Remove (part);
				}
			}
			if (level != null) {
				string name = level;
				level = null;
				levelLoader (name);
			}
		}

		internal static void Destroy (GameObject go, float delay) {
			destroys.Add (new KeyValuePair<GameObject, double> (go, time + delay));
		}

		// Marks the object destroyed and tells its started behaviours.
		static void Gone (GameObject go) {
			go.destroyed = true;
			foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour> ().Where (b => b.started))
				Send (behaviour, "OnDestroy");
		}

		static IEnumerable<GameObject> Tree (GameObject go) {
			return go.transform.children.SelectMany (child => Tree (child.gameObject)).Prepend (go);
		}

		static List<MonoBehaviour> Behaviours () {
			return scene.SelectMany (go => go.components.OfType<MonoBehaviour> ()).ToList ();
		}

		// Each pair of enabled colliders that begins to overlap tells the behaviours of both.
		static void Contacts () {
			List<Collider2D> colliders = scene.Select (go => go.collider2D).Where (c => c != null && c.enabled).ToList ();
			HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					(Collider2D, Collider2D) pair = (colliders[i], colliders[j]);
					if (!pair.Item1.Overlaps (pair.Item2))
						continue;
					touching.Add (pair);
					if (contacts.Contains (pair))
						continue;
					foreach (MonoBehaviour behaviour in pair.Item1.GetComponents<MonoBehaviour> ())
						Send (behaviour, "OnTriggerEnter2D", pair.Item2);
					foreach (MonoBehaviour behaviour in pair.Item2.GetComponents<MonoBehaviour> ())
						Send (behaviour, "OnTriggerEnter2D", pair.Item1);
				}
			}
			contacts = touching;
		}

		// A behaviour gets Start before any other message. Messages are its own methods, found by
		// name; an error in one is logged and the frame goes on.
		static void Send (MonoBehaviour behaviour, string message, params object[] args) {
			if (!behaviour.started) {
				behaviour.started = true;
				Send (behaviour, "Start");
			}
			MethodInfo method = message == null ? null : behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				method?.Invoke (behaviour, args);
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
		}
	}
}
