using UnityEngine;

/// <summary>
/// Sits on each level button of the level-select screen.
/// </summary>
public class LevelEditor : MonoBehaviour {
	public GameObject levelLock;
	public GameObject[] stars;
}
