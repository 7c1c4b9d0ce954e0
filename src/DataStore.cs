/// <summary>
/// One level's record, kept as JSON in PlayerPrefs by DataManager.
/// </summary>
public class DataStore {
	public int level;
	public bool isLocked;
	public bool isLevelCompleted;
	public int star;

	public DataStore() {
	}

	public DataStore(int level, bool isLocked, bool isLevelCompleted, int star) {
		this.level = level;
		this.isLocked = isLocked;
		this.isLevelCompleted = isLevelCompleted;
		this.star = star;
	}
}
