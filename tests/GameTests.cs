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
		string[] lines = Array.FindAll(Run("Menu", "Level1:1", "Menu", "Menu").Split('\n'), line => line.StartsWith("Scene") || line.StartsWith(banner));
		Assert.Equal(new string[] { "Scene Level1", banner + "Hide", "Scene Menu", banner + "Show", "Scene Menu" }, lines[^5..]);
	}

	[Fact]
	public void DemoBannerShowsAndHidesOnItsButtons() {
		string demo = "Banner YOUR_BANNER_AD_UNIT_ID 200x50 Bottom: ";
		string output = Run("Menu", "HideBanner", "ShowBanner");
		Assert.Contains(demo + "LoadAd", output);
		Assert.EndsWith(demo + "Hide\n" + demo + "Show\n", output);
	}

	[Fact]
	public void DemoInterstitialIsRequestedAndLoaded() {
		Assert.Contains("Interstitial YOUR_INTERSTITIAL_AD_UNIT_ID: LoadAd", Run("Menu"));
	}

	[Fact]
	public void LevelSelectOpensLevelOneFirstThenCompletedLevelsAndTheNext() {
		Assert.Contains("Level 1: open, 0 stars\nLevel 2: locked, 0 stars", Run("Menu"));
		Assert.True(Record(30).isLocked);
		string output = Run("Menu", "Level1:2", "Level2:3", "Level3:1", "Menu");
		Assert.Contains("Level 1: open, 2 stars\nLevel 2: open, 3 stars\nLevel 3: open, 1 stars\nLevel 4: open, 0 stars\nLevel 5: locked", output.Substring(output.LastIndexOf("Scene")));
	}

	[Fact]
	public void LevelCompleteSavesStarsAndKeepsTheMost() {
		Run("Menu", "Level1:2", "Level1:1", "Level2:1", "Level2:3");
		Assert.Equal(2, PlayerPrefs.GetInt("LevelCompleted"));
		Assert.Equal(2, Record(1).star);
		Assert.Equal(3, Record(2).star);
		Assert.False(Record(3).isLocked);
	}
}
