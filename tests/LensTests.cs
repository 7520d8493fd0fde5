/*
 * Fits lenses and picks an optic through the console host, checking the printed lines and, with
 * GameObject.Find, which objects exist or take taps.
 */
using UnityEngine;
using Xunit;

public class LensTests : HostTest {
	[Fact]
	public void TheRightLensOnEachEyeThenNextLoadsGameOver () {
		PlayerPrefs.SetString ("Patient", "Boy");
		string[] lines = Play ("load BoyLens", "tap btnLens3", "point shuter_right", "wait 0.5");
		Assert.Contains ("+excellent", lines);
		Assert.Contains ("+Image2", lines);
		// Another lens button, btnLens5, is disabled while the accepted lens pauses.
		Assert.False (GameObject.Find ("btnLens5").collider2D.enabled);
		// A tap on the accepted lens during the pause keeps it.
		lines = Play ("tap Lens3(Clone)", "wait 2");
		Assert.Contains ("-shuter_left", lines);
		Assert.True (GameObject.Find ("btnLens5").collider2D.enabled);

		// Lens5 on the left eye ends the fitting: Lens3's clone goes and one success sound plays.
		lines = Play ("tap btnLens5", "point shuter_left", "wait 0.5", "tap Lens5(Clone)", "wait 2.1");
		Assert.Contains ("-Lens3(Clone)", lines);
		Assert.Contains ("+btnNext", lines);
		Assert.Single (lines, "sound success");
		Assert.Equal ("level BoyGameover", Play ("tap btnNext")[^1]);
	}

	[Fact]
	public void AWrongLensShowsSorryAndIsRemoved () {
		string[] lines = Play ("load GirlLens", "tap btnLens1", "point shuter_right", "wait 0.3");
		Assert.Contains ("+sorry", lines);
		// At 0.3 seconds the wrong lens still exists; the extra 0.5 seconds, 0.8 in all, removes
		// it.
		Assert.True (GameObject.Find ("Lens1(Clone)"));

		Assert.Contains ("-Lens1(Clone)", Play ("wait 0.5"));
	}

	[Fact]
	public void TheLastOpticTouchedIsStoredAndNextLoadsGameOver () {
		PlayerPrefs.SetString ("Patient", "Girl");
		string[] lines = Play ("load opticselection", "tap optic1", "tap optic2");
		// Only the last optic tapped counts: after optic1 then optic2, Optic holds 1.
		Assert.Equal (1, PlayerPrefs.GetInt ("Optic"));
		Assert.Contains ("-optic1", lines);
		Assert.Contains ("+message2", lines);

		lines = Play ("tap btnNext");
		Assert.Contains ("+btnNextPressed", lines);
		Assert.Equal ("level GirlGameover", lines[^1]);
	}
}
