using UnityEngine;

/// <summary>
/// Lives through the whole game.
/// </summary>
public class Persistent : MonoBehaviour {
	public static Persistent self;
	
	void Awake ( )
	{
		self = this;
	}
	
	/// <summary>
	/// Pausing stops all that moves by Time.deltaTime; the NGUI tweens run on unscaled time and go on.
	/// </summary>
	public void TogglePause ( bool Pause )
	{
		Time.timeScale = ( Pause ) ? 0.0f : 1.0f;
	}
}
