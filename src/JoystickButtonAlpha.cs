/*
 * Draws attention to an on-screen joystick until it is first touched, then dims it while it is
 * idle. Before any touch, Update pulses the button's scale between 1.0 and 1.1. JoystickTouched
 * stops the pulse and restores full alpha, and JoystickStopTouched lets the idle fade begin.
 * Enabling the object returns it to the untouched pulsing state.
 */
using UnityEngine;

public class JoystickButtonAlpha : MonoBehaviour {
	public UISprite JoystickBG, JoystickButton;

	public static JoystickButtonAlpha Instance;
	public float PulseSpeed = 0.2f;
	public float FadeSpeed = 0.5f;
	
	bool _hasBeenTouched = false;
	public bool hasBeenTouched
	{
		get { return _hasBeenTouched; }
		set { _hasBeenTouched = value; }
	}
	float TimeLastTouched = 0.0f;
	bool isBeingTouched = false;
	
	float OrigBGAlpha, OrigBTAlpha;
	
	void Awake ( )
	{
		Instance = this;
		// The original alphas are captured once, and every fade is a fraction of them.
		OrigBGAlpha = JoystickBG.alpha;
		OrigBTAlpha = JoystickButton.alpha;
	}
	
	float PulseVal = 1.0f;
	bool isPulsingUp = true;
	float AlphaVal = 1.0f;
	
	void OnEnable ( )
	{
		hasBeenTouched = false;
		PulseVal = 1.0f;
		isPulsingUp = true;
		JoystickButton.transform.localScale = new Vector3( PulseVal, PulseVal, PulseVal );
		JoystickBG.alpha = OrigBGAlpha;
		JoystickButton.alpha = OrigBTAlpha;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if ( !hasBeenTouched )
		{
			float AddToPulseVal = PulseSpeed * Time.deltaTime;
			// The scale is clamped at each end and then reversed, e.g. PulseSpeed 0.2 moves it
			// from 1.0 to 1.1 in 0.5 s.
			PulseVal = ( isPulsingUp ) ? ( ( PulseVal + AddToPulseVal ) >= 1.1f ) ? 1.1f : PulseVal + AddToPulseVal:
				( ( PulseVal - AddToPulseVal ) <= 1.0f ) ? 1.0f : PulseVal - AddToPulseVal;
			JoystickButton.transform.localScale = new Vector3( PulseVal, PulseVal, PulseVal );
			
			if ( PulseVal >= 1.1f )
			{
				isPulsingUp = false;
			}
			else if ( PulseVal <= 1.0f )
			{
				isPulsingUp = true;
			}
		}
		else
		{
			if ( !isBeingTouched )
			{
				TimeLastTouched += Time.deltaTime;
			}
			// The timer grows only while the stick is released, so fading waits for release.
			// AlphaVal stops at 0.4, which stays above 0.2, so the dim level holds at 40% of the
			// originals.
			if ( TimeLastTouched > 0.0f && AlphaVal > 0.2f	 )
			{
				float AddToAlphaVal = FadeSpeed * Time.deltaTime;
				AlphaVal = ( AlphaVal - AddToAlphaVal ) <= 0.4f ? 0.4f : AlphaVal - AddToAlphaVal;
				JoystickButton.alpha = OrigBTAlpha * AlphaVal;
				JoystickBG.alpha = OrigBGAlpha * AlphaVal;
			}
		}
	}
	
	public void JoystickTouched()
	{
		if ( !hasBeenTouched )
		{
			hasBeenTouched = true;
			JoystickButton.transform.localScale = Vector3.one;
		}
		JoystickButton.alpha = OrigBTAlpha;
		JoystickBG.alpha = OrigBGAlpha;
		// Touching resets the fade to full alpha.
		TimeLastTouched = 0.0f;
		AlphaVal = 1.0f;
		isBeingTouched = true;
	}
	
	public void JoystickStopTouched( )
	{
		isBeingTouched = false;
	}
}
