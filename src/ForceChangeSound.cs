using UnityEngine;

/// <summary>
/// This class forces the all sound off switch to play the invert
/// on soundslider bg animation
/// </summary>
public class ForceChangeSound : MonoBehaviour 
{
	public SetSliderState SoundSliderState;
	
	/// <summary>
	/// Only the sound slider's state is switched; this button changes nothing else.
	/// </summary>
	void OnClick( )
	{
		SoundSliderState.SwitchState(true);
	}
}
