// The scenes the game's scripts load, each set up with just the objects the scripts look up or are
// handed: a position and a size (one world unit square) so that taps and drags land, and no art.
// The screen shows x from -8 to 8 and y from -5 to 5.
using UnityEngine;

public static class Scenes {
	public static bool Setup (string level) {
		switch (level) {
		case "main":
			MainMenu ();
			return true;
		case "patientselection":
			PatientChoice ();
			return true;
		case "BoyCleaningEyes":
		case "GirlCleaningEyes":
			Cleaning ();
			return true;
		case "BoyVision":
		case "GirlVision":
			VisionTest ();
			return true;
		case "BoyColor":
		case "GirlColor":
			ColourTest ();
			return true;
		case "BoyLens":
		case "GirlLens":
			LensFitting ();
			return true;
		case "opticselection":
			OpticChoice ();
			return true;
		case "BoyGameover":
		case "GirlGameover":
			Ending ();
			return true;
		}
		return false;
	}

	static void MainMenu () {
		Script<MainScreen> ("music", "next");
		Button ("btnPlay", 0f, 0f);
		Sprite ("play-pressed", 0f, 0f, false);
		Script<BannerAdMob> ();
	}

	static void PatientChoice () {
		Script<PatientSelection> ("music", "next", "back", "selection");
		Button ("btnBoy", -3f, 0f);
		Button ("btnGirl", 3f, 0f);
		Button ("btnPre", -7f, -4.3f);
		NextButton ();
		Sprite ("tickBoy", -3f, 2f, false);
		Sprite ("tickGirl", 3f, 2f, false);
	}

	static void Ending () {
		Script<GameOver> ();
		Button ("btnHome", -3f, 0f);
		Button ("btnRestart", 3f, 0f);
		Script<InterstitialAdMob> ();
	}

	// The eyes are at (-2, 1) and (2, 1), their red spots just below, where the dropper's tip is
	// when it sits on an eye.
	static void Cleaning () {
		GameObject drop = Make ("drop", 0f, 0f);
		drop.AddComponent<selfDestruct> ();
		drop.AddComponent<Collider2D> ();
		Dropper dropper = Dragged<Dropper> ("droper");
		dropper.bubble = Engine.Prefab (drop);
		Make ("drop_pos", 0f, -1f).transform.parent = dropper.transform;
		ControlBox box = Script<ControlBox> ("music", "next", "success");
		box.controls = new[] { Engine.Prefab (dropper.gameObject), Engine.Prefab (Dragged<Tissue> ("tissue").gameObject) };
		box.firework = Firework ();

		Button ("dropper", -6f, -3f);
		Button ("tissue", 6f, -3f, false, false);
		Make ("pos1", -2f, 1f).AddComponent<Collider2D> ();
		Make ("pos2", 2f, 1f).AddComponent<Collider2D> ().enabled = false;
		Sprite ("water1", -2f, 0f, false);
		Sprite ("water2", 2f, 0f, false);
		Button ("red-eye-leftspot", -2f, 0f);
		Button ("red-eye-rightspot", 2f, 0f);
		Button ("dirt1", -4f, 3.5f).tag = "dirt";
		Button ("dirt2", 4f, 3.5f).tag = "dirt";
		NextButton ();
		Sprite ("shocked", 0f, -1f, true);
		Sprite ("smile", 0f, -1f, false);
		Sprite ("closed_eyes", 0f, 1f, false);
		Script<Patient> ();
	}

	static void VisionTest () {
		ShortVision test = Script<ShortVision> ("music", "next", "selection", "success");
		test.hands = Row ("hand", 5, 2f, true);
		test.ticks = Row ("tick", 5, -2f, false);
		test.expressions = Faces ();
		test.messages = new[] { Sprite ("question", 0f, 4f, false), Sprite ("good", 0f, 4f, false), Sprite ("wrong", 0f, 4f, false) };
		test.firework = Firework ();
		for (int number = 1; number <= 5; number++)
			Button (number.ToString (), 3f * number - 9f, -3f);
		NextButton ();
	}

	static void ColourTest () {
		ColorBlind test = Script<ColorBlind> ("music", "next", "selection", "success");
		test.fruit = Row ("fruit", 3, 2f, true);
		test.color = Row ("color", 3, 1f, true);
		test.ticks = Row ("tick", 3, -2f, false);
		test.expressions = Faces ();
		test.messages = new[] { Sprite ("good", 0f, 4f, false), Sprite ("wrong", 0f, 4f, false) };
		test.firework = Firework ();
		Button ("tickred", -3f, -3f);
		Button ("tickblue", 0f, -3f);
		Button ("tickgreen", 3f, -3f);
		NextButton ();
	}

	// The lens buttons are below the eyes, so a lens dragged from one to an open eye crosses no
	// other eye.
	static void LensFitting () {
		LensSelection fitting = Script<LensSelection> ("music", "next", "selection", "success");
		fitting.lens = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			fitting.lens[i] = Engine.Prefab (Dragged<Lens> ("Lens" + (i + 1)).gameObject);
			Button ("btnLens" + (i + 1), 3f * i - 6f, -3f);
		}
		fitting.shutter = new[] { Button ("shuter_right", -2f, 1f, false), Button ("shuter_left", 2f, 1f, true) };
		fitting.Image = Row ("Image", 2, 4f, true);
		fitting.firework = Firework ();
		Faces ();
		Sprite ("animboard", 0f, 3f, false);
		Sprite ("excellent", 0f, 3f, false);
		Sprite ("sorry", 0f, 3f, false);
		NextButton ();
	}

	static void OpticChoice () {
		OpticSelection choice = Script<OpticSelection> ();
		choice.optics = new[] { Button ("optic1", -3f, 0f, false), Button ("optic2", 3f, 0f, false) };
		choice.messages = new[] { Sprite ("message1", -3f, 3f, false), Sprite ("message2", 3f, 3f, false) };
		choice.btnNextPressed = Sprite ("btnNextPressed", 7f, -4.3f, false);
		NextButton ();
	}

	// The object that holds a scene's script, with AudioSources named after the fields that play
	// them ([0] is never played).
	static T Script<T> (params string[] sounds) where T : MonoBehaviour, new () {
		GameObject holder = new GameObject (typeof (T).Name);
		foreach (string sound in sounds)
			holder.AddComponent<AudioSource> ().clip = new AudioClip { name = sound };
		return holder.AddComponent<T> ();
	}

	static GameObject Make (string name, float x, float y) {
		GameObject made = new GameObject (name);
		made.transform.position = new Vector3 (x, y, 0f);
		return made;
	}

	static GameObject Sprite (string name, float x, float y, bool visible) {
		GameObject sprite = Make (name, x, y);
		sprite.AddComponent<Renderer> ().enabled = visible;
		return sprite;
	}

	// Something to tap or touch: seen, and with a collider.
	static GameObject Button (string name, float x, float y, bool visible = true, bool active = true) {
		GameObject button = Sprite (name, x, y, visible);
		button.AddComponent<Collider2D> ().enabled = active;
		return button;
	}

	// Hidden, and not to be tapped until a script shows it.
	static void NextButton () {
		Button ("btnNext", 7f, -4.3f, false, false);
	}

	// Something that follows the pointer: its script, a renderer, a collider and a body.
	static T Dragged<T> (string name) where T : Component, new () {
		GameObject dragged = Button (name, 0f, 0f);
		dragged.AddComponent<Rigidbody2D> ();
		return dragged.AddComponent<T> ();
	}

	static GameObject Firework () {
		GameObject firework = Sprite ("firework", 0f, 0f, true);
		firework.AddComponent<Firework> ();
		return Engine.Prefab (firework);
	}

	// smile, shocked (shown) and sad, in the order the scripts take them.
	static GameObject[] Faces () {
		return new[] { Sprite ("smile", 0f, -1f, false), Sprite ("shocked", 0f, -1f, true), Sprite ("sad", 0f, -1f, false) };
	}

	// Objects named name1, name2, ... side by side; the first shown if asked.
	static GameObject[] Row (string name, int count, float y, bool firstShown) {
		GameObject[] row = new GameObject[count];
		for (int i = 0; i < count; i++)
			row[i] = Sprite (name + (i + 1), 3f * i - 6f, y, firstShown && i == 0);
		return row;
	}
}
