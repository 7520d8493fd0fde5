/*
 * Plays the eye-cleaning scene through commands as the console host takes them, then checks the
 * printed lines and the scene's state: a full drop-and-wipe run, two drops landing at once, the
 * tissue held back, and the blinking. Each wait plays round(seconds / 0.02) frames, so wait 7 is
 * 350 frames and wait 0.5 is 25.
 */
using UnityEngine;
using Xunit;

public class CleaningTests : HostTest {
	[Fact]
	public void DropsAndTissueCleanBothEyesThenNextLoadsTheVisionTest () {
		PlayerPrefs.SetString ("Patient", "Boy");
		string[] lines = Play ("load BoyCleaningEyes", "tap dropper", "point pos1", "wait 7");
		Assert.Contains ("+water1", lines);
		lines = Play ("point pos2", "wait 7");
		Assert.Contains ("-droper(Clone)", lines);
		Assert.Contains ("+tissue", lines);
		Play ("tap tissue");
		for (int wipe = 0; wipe < 5; wipe++)
			lines = Play ("point dirt1", "wait 0.5", "point dirt2", "wait 0.5");

		Assert.Equal (0.01f, GameObject.Find ("red-eye-leftspot").renderer.material.color.a, 3);
		Assert.Equal (0.01f, GameObject.Find ("red-eye-rightspot").renderer.material.color.a, 3);
		// Find sees only live objects, and a destroyed or missing object tests false, so this
		// holds once the dirt has been destroyed and taken out of the scene.
		Assert.False (GameObject.Find ("dirt1"));
		Assert.False (GameObject.Find ("dirt2"));
		Assert.Contains ("+btnNext", lines);
		Assert.Contains ("+smile", lines);
		lines = Play ("wait 2.1");
		Assert.Single (lines, "sound success");
		Assert.Contains ("+firework(Clone)", lines);
		// The tap sets the level, which loads at the end of that frame. Load prints the level line
		// and then resets the shown set, so the PrintChanges after the command prints nothing and
		// that line comes last.
		Assert.Equal ("level BoyVision", Play ("tap btnNext")[^1]);
	}

	[Fact]
	public void DropsMadeTogetherEachFadeTheSpot () {
		Play ("load BoyCleaningEyes");
		GameObject drop = GameObject.Find ("ControlBox").GetComponent<ControlBox> ().controls[0].GetComponent<Dropper> ().bubble;
		GameObject[] drops = { (GameObject)Object.Instantiate (drop, Vector3.zero, Quaternion.identity), (GameObject)Object.Instantiate (drop, Vector3.zero, Quaternion.identity) };
		Play ("wait 0.02");
		GameObject spot = GameObject.Find ("red-eye-leftspot");
		foreach (GameObject made in drops)
			made.transform.position = spot.transform.position;
		Play ("wait 0.02");

		Assert.Equal (0.34f, spot.renderer.material.color.a, 3);
	}

	[Fact]
	public void TheTissueWaitsForTheDrops () {
		Play ("load GirlCleaningEyes", "tap dropper", "point pos1", "wait 7", "tap tissue");

		// The dragged tissue became a prefab and left the scene, so Find gets the button. The
		// button was made with its collider off, and a tap only hits enabled colliders, so no
		// clone is made.
		Assert.True (GameObject.Find ("tissue"));
		Assert.False (GameObject.Find ("tissue(Clone)"));
	}

	[Fact]
	public void TheEyesBlinkUnlessTheDropperIsOut () {
		Play ("load BoyCleaningEyes", "wait 3.1");
		Assert.True (GameObject.Find ("closed_eyes").renderer.enabled);
		Play ("wait 0.5");
		Assert.False (GameObject.Find ("closed_eyes").renderer.enabled);

		Play ("tap dropper", "wait 3.1");
		Assert.False (GameObject.Find ("closed_eyes").renderer.enabled);
	}
}
