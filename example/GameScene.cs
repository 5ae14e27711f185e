using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Does the engine's part for one scene: builds it as a scene file loads (objects inactive, fields wired, then
/// activated) and runs its frames. The example and the tests both start the game here.
/// </summary>
public static class GameScene
{
	static List<GameObject> Loaded = new List<GameObject>();

	static GameObject Obj ( string name )
	{
		GameObject Go = new GameObject( name );
		Go.SetActive( false );
		Loaded.Add( Go );
		return Go;
	}

	static T Add<T> ( string name ) where T : Component, new()
	{
		return Obj( name ).AddComponent<T>();
	}

	/// <summary>
	/// A hidden widget with a stopped tween that fades it in.
	/// </summary>
	static TweenAlpha Fader ( string name )
	{
		UISprite Sprite = Add<UISprite>( name );
		Sprite.alpha = 0.0f;
		TweenAlpha Tween = Sprite.gameObject.AddComponent<TweenAlpha>();
		Tween.enabled = false;
		return Tween;
	}

	public static void Load ( )
	{
		Engine.Clear();
		Loaded.Clear();
		Menu_LevelSelect_NGUI Menu = Add<Menu_LevelSelect_NGUI>( "LevelSelect" );
		Menu.currentLevelID = 3;
		Menu.briefCache = 2;
		Add<Persistent>( "Persistent" );

		FlightReview Review = Add<FlightReview>( "FlightReview" );
		Review.FlightReviewTitle = Add<UILabel>( "FlightReviewTitle" );
		Review.PilotRatingTitle = Add<UILabel>( "PilotRatingTitle" );
		Review.BlueLabelTitle = Add<UILabel>( "BlueLabelTitle" );
		Review.PilotRatingLabel = Add<UILabel>( "PilotRatingLabel" );
		Review.FeedbackLabel = Add<UILabel>( "FeedbackLabel" );

		SetSliderState Slider = Add<SetSliderState>( "SoundSlider" );
		Slider.SliderBGTween = Fader( "SoundSliderBG" );
		Add<ForceChangeSound>( "AllSoundOff" ).SoundSliderState = Slider;

		GameObject Container = Obj( "HelpScreen" );
		TweenPosition Paper = Add<TweenPosition>( "HelpPaper" );
		Paper.from = new Vector3( 0, -600, 0 );
		Paper.duration = 0.5f;
		Add<DragPaper>( "HelpPaperContent" );
		HelpScreenManager Help = Add<HelpScreenManager>( "HelpScreenManager" );
		Help.HelpScreenContainer = Container;
		Help.PaperTween = Paper;
		Help.DarkenBGTween = Fader( "DarkenBG" );
		Help.TapToResume = Fader( "TapToResume" );

		IntroTopDarken Intro = Add<IntroTopDarken>( "IntroTopDarken" );
		Intro.TapToContinue = Obj( "TapToContinue" );
		Intro.NormalTutorialNote = Obj( "NormalTutorialNote" );
		for ( int i = 1; i <= 4; i++ )
			Intro.NoteTweens.Add( Fader( "IntroNote" + i ) );

		JoystickButtonAlpha Joystick = Add<JoystickButtonAlpha>( "Joystick" );
		Joystick.JoystickBG = Add<UISprite>( "JoystickBG" );
		Joystick.JoystickBG.alpha = 0.5f;
		Joystick.JoystickButton = Add<UISprite>( "JoystickButton" );

		LandingLightFlash Lights = Add<LandingLightFlash>( "LandingLights" );
		Lights.LightBDelay = 5;
		for ( int i = 0; i < 10; i++ )
		{
			Lights.LandingLightsLeft.Add( Add<ProFlare>( "LightLeft" + i ) );
			Lights.LandingLightsRight.Add( Add<ProFlare>( "LightRight" + i ) );
		}

		UILabel Title = Add<UILabel>( "MissionTitle" );
		Title.gameObject.AddComponent<TweenAlpha>();
		Title.gameObject.AddComponent<MissionTitle_NGUI>().TitleList.AddRange( new[] { "First Solo", "Night Landing", "Crosswind" } );

		Add<ParticleSystem>( "Explosion" ).gameObject.AddComponent<ResetExplosion>();

		foreach ( GameObject Go in Loaded )
			Go.SetActive( true );
	}

	/// <summary>
	/// Runs frames of 1/64 s, which add up without rounding, for the given time.
	/// </summary>
	public static void Run ( float seconds )
	{
		for ( int i = 0; i < seconds * 64; i++ )
			Engine.Frame( 1 / 64.0f );
	}
}
