/*
 * Runs Program.Main with scene arguments and checks the standard output it captures and the
 * PlayerPrefs it leaves. Run clears PlayerPrefs before each run, so no test sees another's saved
 * progress. Record reads one level's JSON record back.
 */
using System;
using System.IO;
using JsonFx.Json;
using UnityEngine;
using Xunit;

// One class, since PlayerPrefs and standard output are shared.
public class GameTests {
	static string Run(params string[] args) {
		PlayerPrefs.DeleteAll();
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Program.Main(args);
		return output.ToString();
	}

	static DataStore Record(int level) {
		return JsonReader.Deserialize<DataStore>(PlayerPrefs.GetString("Lvl" + level));
	}

	[Fact]
	public void AdBannerHidesInLevelScenesOncePerChange() {
		string banner = "Banner ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX 500x35 Bottom: ";
		// Keeping only scene and ad-banner lines shows a Hide on entering a level and a Show on
		// returning to Menu. A repeated Menu prints no banner line.
		string[] lines = Array.FindAll(Run("Level1", "Menu", "Menu", "Level2").Split('\n'), line => line.StartsWith("Scene") || line.StartsWith(banner));
		Assert.Equal(new string[] { banner + "LoadAd", banner + "Show", "Scene Level1", banner + "Hide", "Scene Menu", banner + "Show", "Scene Menu", "Scene Level2", banner + "Hide" }, lines);
	}

	[Fact]
	public void DemoBannerShowsAndHidesOnItsButtons() {
		string demo = "Banner YOUR_BANNER_AD_UNIT_ID 200x50 Bottom: ";
		string output = Run("Menu", "HideBanner", "ShowBanner");
		Assert.Contains(demo + "LoadAd", output);
		// The demo banner's calls follow the argument order: Hide, then Show.
		Assert.EndsWith(demo + "Hide\n" + demo + "Show\n", output);
	}

	[Fact]
	public void DemoInterstitialIsRequestedAndLoaded() {
		Assert.Contains("Interstitial YOUR_INTERSTITIAL_AD_UNIT_ID: LoadAd", Run("Menu"));
	}

	[Fact]
	public void LevelSelectOpensLevelOneFirstThenCompletedLevelsAndTheNext() {
		string output = Run("Menu", "Level1:2", "Menu");
		Assert.Contains("Level 1: open, 0 stars\nLevel 2: locked", output);
		Assert.True(Record(30).isLocked);
		Assert.Contains("Level 1: open, 2 stars\nLevel 2: open, 0 stars\nLevel 3: locked", output);
		// Level 30 opens after 29, and completing it opens nothing past it.
		string[] args = new string[33];
		// The 33 arguments are Menu, Level1 to Level29 with 3 stars, Menu, Level30:3 and Menu.
		args[0] = args[30] = args[32] = "Menu";
		args[31] = "Level30:3";
		for (int i = 1; i <= 29; i++) {
			args[i] = "Level" + i + ":3";
		}
		output = Run(args);
		Assert.Contains("Level 29: open, 3 stars\nLevel 30: open, 0 stars", output);
		Assert.EndsWith("Level 30: open, 3 stars\n", output);
	}

	[Fact]
	public void LevelCompleteSavesStarsAndKeepsTheMost() {
		// Level 1 keeps 2 over a later 1, and level 2 takes 3 over an earlier 1. LevelCompleted
		// ends at 2, and level 3 is unlocked.
		Run("Menu", "Level1:2", "Level1:1", "Level2:1", "Level2:3");
		Assert.Equal(2, PlayerPrefs.GetInt("LevelCompleted"));
		Assert.Equal(2, Record(1).star);
		Assert.Equal(3, Record(2).star);
		Assert.False(Record(3).isLocked);
	}
}
