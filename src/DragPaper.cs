using UnityEngine;

/// <summary>
/// On the help paper's content, which the player drags to scroll.
/// </summary>
public class DragPaper : MonoBehaviour {
	public static DragPaper Instance;
	
	public float ScrollBackSpeed = 2000.0f;
	
	Vector3 DefaultPosition;
	
	void Awake ( )
	{
		Instance = this;
		DefaultPosition = transform.localPosition;
	}
	
	/// <summary>
	/// Moves the content one step back toward its default position and returns true once it is there. The
	/// step uses unscaled time, since the help screen closes while the game is paused.
	/// </summary>
	public bool ScrollBackToDefault ( )
	{
		transform.localPosition = Vector3.MoveTowards( transform.localPosition, DefaultPosition, ScrollBackSpeed * Time.unscaledDeltaTime );
		return transform.localPosition == DefaultPosition;
	}
}
