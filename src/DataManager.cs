/*
 * Stores each level's progress in PlayerPrefs as a JSON DataStore under "Lvl" plus the level
 * number, and applies it to the level-select UI. OnStart either seeds entries for levels 1 to 30
 * on first run, or reads saved entries to unlock levels and show stars. OnLevelComplete rewrites
 * entries after a level ends. Both methods reuse the static ds and data as scratch.
 */
using UnityEngine;
using JsonFx.Json;

public class DataManager {
	public static DataStore ds;
	public static string data;

	public static void OnStart(int currentLevel) {
		if(PlayerPrefs.HasKey ("LevelCompleted")) {
			// j is declared outside the loop so that afterwards it equals currentLevel, making
			// Levels[j - 1] the next level; currentLevel 4 reads Lvl1 to Lvl3 and unlocks index 3.
			int j = 1;
			for (; j <= currentLevel - 1; j++) {
				string levelData = PlayerPrefs.GetString ("Lvl" + j);
				ds = JsonReader.Deserialize<DataStore> (levelData);
				UIManager.instance.Levels [j - 1].GetComponent<LevelEditor> ().levelLock.SetActive (false);
				// ds.star indexes stars from 0, so it must not exceed that array's length.
				for (int i = 0; i < ds.star; i++) {
					UIManager.instance.Levels [j - 1].GetComponent<LevelEditor> ().stars [i].SetActive (true);
				}
			}
			//unlock only one level
			if (currentLevel <= 30) {
				UIManager.instance.Levels [j - 1].GetComponent<LevelEditor> ().levelLock.SetActive (false);
			}
		} else {
			ds = new DataStore (1, false, false, 0);
			data = JsonWriter.Serialize (ds);
			PlayerPrefs.SetString ("Lvl1",data);
			UIManager.instance.Levels [0].GetComponent<LevelEditor> ().levelLock.SetActive (false);
			for(int i = 2;i <= 30;i++) {
				ds = new DataStore (i, true, false, 0);
				data = JsonWriter.Serialize (ds);
				PlayerPrefs.SetString ("Lvl"+i,data);
			}
		}
	}

	public static int OnLevelComplete(int currentLevel, string currentLevelName,int starsCollected) {
		// The level number comes from the loaded scene name after its first five characters; the
		// passed currentLevelName is overwritten.
		currentLevelName = Application.loadedLevelName.Substring (5);
		int nextLevel = int.Parse (currentLevelName);
		currentLevelName = "Lvl"+ nextLevel;
		string levelData = PlayerPrefs.GetString (currentLevelName);
		ds= JsonReader.Deserialize<DataStore>(levelData);
		// A first completion saves this level as done and writes the following level unlocked. A
		// repeat completion only saves a higher star count.
		if (!ds.isLevelCompleted) {
			int val = Mathf.Max (nextLevel, currentLevel -1);
			PlayerPrefs.SetInt ("LevelCompleted", val);
			ds = new DataStore (val, false, true, starsCollected);
			data = JsonWriter.Serialize (ds);
			PlayerPrefs.SetString("Lvl"+val,data);
			Debug.Log ("Level complete : "+val);

			nextLevel++;
			val = Mathf.Max (nextLevel, currentLevel - 1);
			ds = new DataStore(val,false,false,0);
			data = JsonWriter.Serialize (ds);
			PlayerPrefs.SetString ("Lvl"+val , data);
		} else if(ds.star < starsCollected) {
			ds = new DataStore (nextLevel, false, true, starsCollected);
			data = JsonWriter.Serialize (ds);
			PlayerPrefs.SetString ("Lvl" + nextLevel, data);
		}
		// currentLevel is returned unchanged.
		return currentLevel;
	}
}
