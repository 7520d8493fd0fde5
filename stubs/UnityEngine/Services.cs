// Stand-in for the engine's services (the engine itself can't be had here): time, screen, input,
// 2D ray casts, stored preferences, level loading and the log, with only the members the game's
// scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time {
		// One fixed step a frame.
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Screen {
		public static int width { get { return 1600; } }
		public static int height { get { return 1000; } }
	}

	// The pointer stays where it was put; a tap holds the button down, and gives a Began touch,
	// for one frame.
	public static class Input {
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		internal static bool buttonDown;

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && buttonDown;
		}
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum TouchPhase {
		Began
	}

	public static class Physics2D {
		// The scripts cast with a zero direction only, which asks what lies under the point: the
		// first enabled collider in scene order whose box holds it.
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction) {
			Collider2D collider = Engine.scene.ConvertAll (go => go.collider2D)
				.Find (c => c != null && c.enabled && c.OverlapPoint (origin));
			return new RaycastHit2D { collider = collider };
		}
	}

	public struct RaycastHit2D {
		public Collider2D collider;

		public Transform transform { get { return collider == null ? null : collider.transform; } }

		public static implicit operator bool (RaycastHit2D hit) {
			return hit.collider != null;
		}
	}

	// Kept for the run.
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static string GetString (string key) {
			object value;
			values.TryGetValue (key, out value);
			return value as string ?? "";
		}

		public static void SetString (string key, string value) {
			values[key] = value;
		}

		public static int GetInt (string key) {
			object value;
			values.TryGetValue (key, out value);
			return value is int ? (int)value : 0;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}
	}

	public static class Application {
		// The level is loaded at the end of the frame.
		public static void LoadLevel (string name) {
			Engine.level = name;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}
