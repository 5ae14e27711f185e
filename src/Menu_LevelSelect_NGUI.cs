using UnityEngine;

/// <summary>
/// The level select menu: the level being flown and the one-based index of the chosen mission brief.
/// </summary>
public class Menu_LevelSelect_NGUI : MonoBehaviour {
	public static Menu_LevelSelect_NGUI Instance;
	
	public int currentLevelID, briefCache;
	
	void Awake ( )
	{
		Instance = this;
	}
}
