/*
 * Walks the menu, patient choice and game over screens through the console host, checking ads,
 * sounds, the stored patient and which level each button loads.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : HostTest {
	[Fact]
	public void PlayShowsTheBannerAndGoesToThePatientChoice () {
		string[] lines = Play ("load main", "tap btnPlay");

		Assert.Contains ("HandleAdLoaded event received.", lines);
		int banner = Array.FindIndex (lines, line => line.StartsWith ("ad shown: banner 320x50 at Top"));
		Assert.True (banner > 0);
		// If "+play-pressed" never prints, IndexOf gives -1 and this fails too, so the press must
		// both happen and follow the banner.
		Assert.True (banner < Array.IndexOf (lines, "+play-pressed"));
		Assert.Contains ("sound next", lines);
		Assert.Equal ("level patientselection", lines[^1]);
	}

	[Fact]
	public void NextWaitsForAPatientThenLoadsTheirCleaning () {
		// Without a patient chosen, Next plays no sound.
		Assert.DoesNotContain ("sound next", Play ("load patientselection", "tap btnNext"));

		string[] lines = Play ("tap btnGirl");
		Assert.Equal ("Girl", PlayerPrefs.GetString ("Patient"));
		Assert.Contains ("+tickGirl", lines);
		Assert.Contains ("+btnNext", lines);
		Assert.Contains ("level GirlCleaningEyes", Play ("tap btnNext"));

		Assert.Contains ("level main", Play ("load patientselection", "tap btnPre"));
	}

	[Fact]
	public void GameOverShowsOneFullScreenAdAndRestartsForThePatient () {
		PlayerPrefs.SetString ("Patient", "Boy");
		string[] lines = Play ("load BoyGameover", "wait 0.5");
		// Half a second in, exactly one interstitial has been shown.
		Assert.Single (lines, line => line.StartsWith ("ad shown: interstitial"));
		Assert.Contains ("HandleInterstitialOpened event received", lines);

		// Restart goes to the cleaning level of the stored patient, Boy.
		Assert.Contains ("level BoyCleaningEyes", Play ("tap btnRestart"));
		Assert.Contains ("level main", Play ("load BoyGameover", "tap btnHome"));
	}
}
