using UnityEngine;

/// <summary>
/// The sound slider's on/off state and the tween of its background.
/// </summary>
public class SetSliderState : MonoBehaviour {
	public UITweener SliderBGTween;
	public bool IsOn = false;
	
	/// <summary>
	/// Flips the state; with PlayTween the background tween plays forward as it turns on and in reverse as it turns off.
	/// </summary>
	public void SwitchState ( bool PlayTween )
	{
		IsOn = !IsOn;
		if ( PlayTween )
		{
			if ( IsOn )
				SliderBGTween.PlayForward( );
			else
				SliderBGTween.PlayReverse( );
		}
	}
}
