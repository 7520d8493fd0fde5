/*
 * Plays the eye chart and colour levels through the console host, tapping each answer and waiting
 * 2.1 seconds before the next, then checks the lines each Play call printed.
 */
using UnityEngine;
using Xunit;

public class EyeTestTests : HostTest {
	[Fact]
	public void FiveRightNumbersThenNextLoadsTheColourTest () {
		PlayerPrefs.SetString ("Patient", "Girl");
		string[] lines = Play ("load GirlVision", "tap 3", "wait 2.1");
		Assert.Contains ("+hand2", lines);
		lines = Play ("tap 2", "wait 2.1", "tap 5", "wait 2.1", "tap 1", "wait 2.1", "tap 4", "wait 2.1");

		Assert.Contains ("+btnNext", lines);
		// Exactly one success sound is among all four answers' lines.
		Assert.Single (lines, "sound success");
		Assert.Contains ("+firework(Clone)", lines);
		// [^1] is the last printed line, so the level load must follow whatever else btnNext
		// prints.
		Assert.Equal ("level GirlColor", Play ("tap btnNext")[^1]);
	}

	[Fact]
	public void ThreeRightColoursThenNextLoadsTheLensFitting () {
		PlayerPrefs.SetString ("Patient", "Boy");
		string[] lines = Play ("load BoyColor", "tap tickred", "wait 2.1", "tap tickblue", "wait 2.1", "tap tickgreen", "wait 2.1");

		Assert.Contains ("+btnNext", lines);
		Assert.Single (lines, "sound success");
		Assert.Equal ("level BoyLens", Play ("tap btnNext")[^1]);
	}

	[Fact]
	public void AWrongAnswerOrOneOutOfTurnLeavesTheQuestion () {
		string[] lines = Play ("load BoyVision", "tap 4");
		Assert.Contains ("+sad", lines);
		Assert.Contains ("+wrong", lines);
		Play ("tap 3", "wait 2.1");
		// Tapping 3 again gives the first question's answer to the second question, so it is wrong
		// and no hand3 appears.
		lines = Play ("tap 3", "wait 2.1");
		Assert.Contains ("+wrong", lines);
		Assert.DoesNotContain ("+hand3", lines);
		Assert.Contains ("+hand3", Play ("tap 2", "wait 2.1"));

		lines = Play ("load BoyColor", "tap tickblue", "wait 2.1");
		Assert.Contains ("+wrong", lines);
		Assert.DoesNotContain ("+fruit2", lines);
		Assert.Contains ("+fruit2", Play ("tap tickred", "wait 2.1"));
	}
}
