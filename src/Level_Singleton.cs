using UnityEngine;

/// <summary>
/// State of the level being played (or last played, once back on the map): its mode (1 Easy,
/// 2 Hard, 3 Hell, 4 running, 5 cannon, 6 super hero), index and secondary index (1 for a hidden
/// level), the map page, the counters of the level and its scoring values. Nothing here is saved.
/// </summary>
public class Level_Singleton
{
	static Level_Singleton instance;
	/// <summary>
	/// The scene a Loading scene goes on to.
	/// </summary>
	public string loadSceneName;

	public static Level_Singleton GetInstance()
	{
		if (instance == null)
			instance = new Level_Singleton();
		return instance;
	}

	/// <summary>
	/// Levels per mode, hidden levels not counted.
	/// </summary>
	public static int maxLevelIndex = 26;

	static string followedScene;
	static int levelMode, currentLevelIndex, currentLevelSecondaryIndex;

	/// <summary>
	/// The level numbers are those of the loaded level scene, named "Level_mode_index[_secondary]"
	/// as UI_MainLevel.ConfirmLoadLevel and UI_StaticTop._GoToNextLevel build it from them. Other
	/// scenes (the map, the menus) keep the last level's numbers.
	/// </summary>
	static void FollowLoadedLevel()
	{
		string scene = Application.loadedLevelName;
		if (scene == followedScene)
			return;
		followedScene = scene;
		string[] part = scene == null ? new string[0] : scene.Split('_');
		int mode, index, secondary = 0;
		if ((part.Length == 3 || part.Length == 4) && part[0] == "Level" && int.TryParse(part[1], out mode)
		    && int.TryParse(part[2], out index) && (part.Length == 3 || int.TryParse(part[3], out secondary)))
		{
			levelMode = mode;
			currentLevelIndex = index;
			currentLevelSecondaryIndex = secondary;
		}
	}

	public static int _levelMode
	{
		get { FollowLoadedLevel(); return levelMode; }
		set { FollowLoadedLevel(); levelMode = value; }
	}
	public static int _currentLevelIndex
	{
		get { FollowLoadedLevel(); return currentLevelIndex; }
		set { FollowLoadedLevel(); currentLevelIndex = value; }
	}
	public static int _currentLevelSecondaryIndex
	{
		get { FollowLoadedLevel(); return currentLevelSecondaryIndex; }
		set { FollowLoadedLevel(); currentLevelSecondaryIndex = value; }
	}

	/// <summary>
	/// The level's slot among the 93 levels of Easy, Hard and Hell (31 each: the 26 levels, then
	/// the 5 hidden ones, slot index / 5 - 1 as in UI_StaticTop), then the super hero level (93),
	/// for the per-level arrays of Singleton_Achievement. The reward levels use slot 0, which
	/// CharacterSkillManager only reads and UI_StaticTop skips for them.
	/// </summary>
	public static int _levelAllIndex
	{
		get
		{
			if (_levelMode == 6)
				return 3 * 31;
			if (_levelMode < 1 || _levelMode > 3)
				return 0;
			if (_currentLevelSecondaryIndex == 0)
				return (_levelMode - 1) * 31 + _currentLevelIndex - 1;
			return (_levelMode - 1) * 31 + maxLevelIndex + _currentLevelIndex / 5 - 1;
		}
	}

	/// <summary>
	/// The map page (0-4) of the current mode.
	/// </summary>
	public static int _levelPage;
	/// <summary>
	/// The build index of the scene left last (the map).
	/// </summary>
	public static int _lastLevelIndex;

	public static int _deathsInSameLevel;
	public static int _restartInSameLevel;
	/// <summary>
	/// Whole seconds played in the level.
	/// </summary>
	public static int _usedTimeInLevel;
	public static int _gotCoinInLevel;
	public static int _gotDiamondInLevel;
	public static int _savedDumbChickInLevel;
	public static int _dumbChickInCurrentLevel;

	// Scoring values, copied in by List_Score.
	public static int score_Per_DumbChick;
	public static int score_Per_Coin;
	public static int score_Per_Second;
	public static int score_Not_Seen_By_Animal;
	public static int score_Save_All_DumbChick;
	public static int score_Got_All_Coin;
}
