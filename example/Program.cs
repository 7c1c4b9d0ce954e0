/*
 * Drives the game scripts without an engine, with each command-line argument standing for a scene
 * load or a button press. The first scene's name is set before the banner and demo get Start, so
 * both start in that scene. Each later scene argument updates the banner. A scene with a star
 * count after a colon reports that level as complete. One without builds the level-select screen
 * and prints each button's state.
 */
using System;
using UnityEngine;

/// <summary>
/// Plays the engine's part: loads each scene named on the command line in turn (see README).
/// </summary>
public class Program {
	public static void Main(string[] args) {
		Application.loadedLevelName = args[0].Split(':')[0];
		AdMobBanner banner = new GameObject().AddComponent<AdMobBanner>();
		GoogleMobileAdsDemoScript demo = new GameObject().AddComponent<GoogleMobileAdsDemoScript>();
		banner.SendMessage("Start");
		demo.SendMessage("Start");
		foreach (string arg in args) {
			if (arg == "ShowBanner" || arg == "HideBanner") {
				demo.SendMessage(arg);
				continue;
			}
			string[] scene = arg.Split(':');
			Application.loadedLevelName = scene[0];
			Console.WriteLine("Scene " + scene[0]);
			banner.SendMessage("Update");
			if (scene.Length > 1) {
				// For "Level12:3", Substring(5) of "Level12" gives "12" and the star count is 3,
				// so scene names need five characters before the number.
				DataManager.OnLevelComplete(int.Parse(scene[0].Substring(5)), scene[0], int.Parse(scene[1]));
			} else {
				ShowLevelSelect();
			}
		}
	}

	static void ShowLevelSelect() {
		UIManager screen = new GameObject().AddComponent<UIManager>();
		screen.Levels = new GameObject[30];
		for (int i = 0; i < 30; i++) {
			screen.Levels[i] = new GameObject();
			LevelEditor level = screen.Levels[i].AddComponent<LevelEditor>();
			level.levelLock = new GameObject();
			level.stars = new GameObject[] { new GameObject(), new GameObject(), new GameObject() };
			foreach (GameObject star in level.stars) {
				star.SetActive(false);
			}
		}
		// Every lock starts active and every star inactive, so the printout shows only what Start
		// changes.
		screen.SendMessage("Start");
		for (int i = 0; i < 30; i++) {
			LevelEditor level = screen.Levels[i].GetComponent<LevelEditor>();
			int stars = Array.FindAll(level.stars, star => star.activeSelf).Length;
			Console.WriteLine("Level " + (i + 1) + ": " + (level.levelLock.activeSelf ? "locked" : "open") + ", " + stars + " stars");
		}
	}
}
