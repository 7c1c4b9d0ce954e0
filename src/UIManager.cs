using UnityEngine;

/// <summary>
/// The level-select screen; Levels holds the 30 level buttons.
/// </summary>
public class UIManager : MonoBehaviour {
	public static UIManager instance;
	public GameObject[] Levels;

	void Awake() {
		instance = this;
	}

	void Start() {
		DataManager.OnStart(PlayerPrefs.GetInt("LevelCompleted") + 1);
	}
}
