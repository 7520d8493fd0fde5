// The console host: does the engine's part for the game's scripts. It sets up each scene that the
// scripts load (Scenes.cs) and plays it from commands on standard input, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host {
	// Whether each object's renderer was on when last printed.
	static Dictionary<GameObject, bool> shown = new Dictionary<GameObject, bool> ();

	static Host () {
		Engine.levelLoader = Load;
	}

	public static void Main () {
		Load ("main");
		string line;
		while ((line = Console.ReadLine ()) != null)
			Command (line);
	}

	public static void Load (string level) {
		PrintChanges ();
		Console.WriteLine ("level " + level);
		Engine.Clear ();
		if (!Scenes.Setup (level))
			Console.WriteLine ("no set-up for the scene " + level + " yet");
		shown = Shown ();
	}

	public static void Command (string line) {
		string[] words = line.Split (' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
		string argument = words.Length > 1 ? words[1] : "";
		float seconds;
		if (words.Length == 0) {
			return;
		} else if (words[0] == "tap" || words[0] == "point") {
			GameObject target = GameObject.Find (argument);
			if (!target) {
				Console.WriteLine ("there is no " + argument + " in this scene");
				return;
			}
			Vector3 point = Camera.main.WorldToScreenPoint (target.transform.position);
			if (words[0] == "tap")
				Engine.Tap (point);
			else
				Input.mousePosition = point;
		} else if (words[0] == "wait" && float.TryParse (argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
			for (int frames = (int)Math.Round (seconds / Time.deltaTime); frames > 0; frames--)
				Engine.Frame ();
		} else if (words[0] == "load" && argument != "") {
			Load (argument);
		} else {
			Console.WriteLine ("commands: tap NAME, point NAME, wait SECONDS, load SCENE");
			return;
		}
		PrintChanges ();
	}

	// Prints each object whose renderer turned on (+name) or off (-name), a visible one that is gone
	// as off.
	static void PrintChanges () {
		Dictionary<GameObject, bool> now = Shown ();
		foreach (GameObject gone in shown.Where (s => s.Value && !now.ContainsKey (s.Key)).Select (s => s.Key))
			Console.WriteLine ("-" + gone.name);
		foreach (KeyValuePair<GameObject, bool> state in now) {
			bool was;
			if (shown.TryGetValue (state.Key, out was) ? was != state.Value : state.Value)
				Console.WriteLine ((state.Value ? "+" : "-") + state.Key.name);
		}
		shown = now;
	}

	static Dictionary<GameObject, bool> Shown () {
		return Engine.scene.Where (go => go.renderer != null).ToDictionary (go => go, go => go.renderer.enabled);
	}
}
