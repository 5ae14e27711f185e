// Starts the game: loads the scene, then gives the input and calls the rest of the game would, printing what
// the player sees after each.
using System;
using System.Linq;
using UnityEngine;

// Each part is reached through a static Instance or GameObject.Find, which matches only active
// objects, so Load has to run first because it activates every object. Time passes only through
// GameScene.Run or Engine.Frame, and each part repeats a sequence that the tests check.
GameScene.Load();
UILabel Title = GameObject.Find( "MissionTitle" ).GetComponent<UILabel>();
// Run(1.0f) is 64 frames of 1/64 s, which sum to exactly one second of the title's fade, the same
// fade the test sees at 0.5 after half a second.
GameScene.Run( 1.0f );
Console.WriteLine( $"Mission title: \"{Title.text}\", alpha {Title.alpha}" );

IntroTopDarken Intro = IntroTopDarken.Instance;
Intro.ResetIntro();
GameScene.Run( 1.0f );
Console.WriteLine( $"Intro: tap to continue shown {Intro.TapToContinue.activeSelf}" );
// SendMessage calls OnClick on every component of the object that has one, private methods
// included.
Intro.gameObject.SendMessage( "OnClick" );
for ( int Note = 1; Note <= 3; Note++ )
{
	GameScene.Run( 1.0f );
	// NoteTweens holds IntroNote1 to IntroNote4 in order, so indices 1 to 3 are the second to
	// fourth notes.
	Console.WriteLine( $"Intro: note {Note} alpha {Intro.NoteTweens[ Note ].GetComponent<UIWidget>().alpha}, intro shown {Intro.IsActive}" );
}

JoystickButtonAlpha Joystick = JoystickButtonAlpha.Instance;
void ShowJoystick ( string When ) => Console.WriteLine( $"Joystick {When}: button scale {Joystick.JoystickButton.transform.localScale.x:0.00}, alpha {Joystick.JoystickButton.alpha:0.00}, background alpha {Joystick.JoystickBG.alpha:0.00}" );
ShowJoystick( "untouched" );
Joystick.JoystickTouched();
GameScene.Run( 1.0f );
ShowJoystick( "held" );
Joystick.JoystickStopTouched();
GameScene.Run( 2.0f );
ShowJoystick( "let go" );

LandingLightFlash Lights = LandingLightFlash.Instance;
for ( int Step = 0; Step < 3; Step++ )
{
	// Each loop uses one 0.08 s frame instead of GameScene.Run, so each printed row is one step
	// after the last.
	Engine.Frame( 0.08f );
	Console.WriteLine( "Landing lights lit (left): " + string.Concat( Lights.LandingLightsLeft.Select( Light => Light.enabled ? '*' : '.' ) ) );
}

HelpScreenManager Help = HelpScreenManager.Instance;
void ShowHelp ( string When ) => Console.WriteLine( $"Help {When}: shown {Help.HelpScreenContainer.activeSelf}, paused {Time.timeScale == 0}, content at y {DragPaper.Instance.transform.localPosition.y}" );
Help.ToggleHelpScreen();
GameScene.Run( 1.0f );
ShowHelp( "opened" );
// Setting the position here does what a drag would, before the screen is closed.
DragPaper.Instance.transform.localPosition = new Vector3( 0, 450, 0 );
ShowHelp( "content dragged" );
Help.ToggleHelpScreen();
GameScene.Run( 1.5f );
ShowHelp( "closed" );

SetSliderState Slider = GameObject.Find( "SoundSlider" ).GetComponent<SetSliderState>();
GameObject.Find( "AllSoundOff" ).SendMessage( "OnClick" );
GameScene.Run( 1.0f );
Console.WriteLine( $"All sound off tapped: slider on {Slider.IsOn}, background alpha {Slider.SliderBGTween.GetComponent<UIWidget>().alpha}" );

FlightReview.Instance.UpdateValues( new BetterList<string> { "Smooth touchdown", "Flaps set late" }, 0.876f );
// A default of -1 tells a level with no stored rating apart from one that stored 0.
Console.WriteLine( $"{FlightReview.Instance.FlightReviewTitle.text}: {FlightReview.Instance.PilotRatingLabel.text}, best stored {PlayerPrefs.GetInt( "PilotRating_3", -1 )}" );
Console.WriteLine( FlightReview.Instance.FeedbackLabel.text );
