/*
 * xUnit tests that each drive one part of the game on the scene that GameScene.Load builds, giving
 * input by SendMessage or direct calls and passing time with GameScene.Run or Engine.Frame. Each
 * test then checks the labels, alphas, positions and flags the player would see. Parallel runs are
 * off because the engine's object list, coroutines, Time and the static instances are shared, and
 * one test's Load would clear another's scene.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

/// <summary>
/// Each test plays one part of the game on a freshly loaded example scene.
/// </summary>
public class SceneTests
{
	/// <summary>
	/// xUnit creates a new instance for each test, so every test starts from a fresh Load, which
	/// empties the engine first.
	/// </summary>
	public SceneTests ( )
	{
		GameScene.Load();
	}

	/// <summary>
	/// Debug.Log and LogWarning write through Console, so a test reads the game's log from the
	/// returned writer.
	/// </summary>
	static StringWriter CaptureConsole ( )
	{
		StringWriter Output = new StringWriter();
		Console.SetOut( Output );
		return Output;
	}

	[Fact]
	public void FlightReviewShowsTheRatingAndKeepsTheBest ( )
	{
		FlightReview Review = FlightReview.Instance;
		Review.UpdateValues( new BetterList<string> { "Smooth touchdown", "Flaps set late" }, 0.876f );
		// A rating of 0.876 shows as 88%, and 88 is kept for level 3, the currentLevelID that Load
		// sets. The later 50% leaves that stored value in place.
		Assert.Equal( "88%", Review.PilotRatingLabel.text );
		Assert.Equal( "Pilot Flight Review (Level 3)", Review.FlightReviewTitle.text );
		Assert.Equal( "[000000]- Smooth touchdown\n- Flaps set late\n[-]", Review.FeedbackLabel.text );
		Review.UpdateValues( new BetterList<string>(), 0.5f );
		Assert.Equal( "50%", Review.PilotRatingLabel.text );
		Assert.Equal( 88, PlayerPrefs.GetInt( "PilotRating_3", -1 ) );
		Menu_LevelSelect_NGUI.Instance.currentLevelID = 7;
		Review.UpdateValues( new BetterList<string>(), 0.0f );
		// The default of -1 shows that a first rating of 0 is still stored.
		Assert.Equal( 0, PlayerPrefs.GetInt( "PilotRating_7", -1 ) );
	}

	[Fact]
	public void AllSoundOffSwitchFlipsTheSliderAndPlaysItsTween ( )
	{
		SetSliderState Slider = GameObject.Find( "SoundSlider" ).GetComponent<SetSliderState>();
		UIWidget Background = Slider.SliderBGTween.GetComponent<UIWidget>();
		GameObject.Find( "AllSoundOff" ).SendMessage( "OnClick" );
		// 64 frames of 1/64 s add exactly 1 to the background tween's factor over its one-second
		// duration, so the alpha lands on 1.0 and needs no tolerance.
		GameScene.Run( 1.0f );
		Assert.True( Slider.IsOn );
		Assert.Equal( 1.0f, Background.alpha );
		GameObject.Find( "AllSoundOff" ).SendMessage( "OnClick" );
		GameScene.Run( 1.0f );
		Assert.False( Slider.IsOn );
		Assert.Equal( 0.0f, Background.alpha );
	}

	[Fact]
	public void HelpScreenPausesThenScrollsHomeUnpausesAndHides ( )
	{
		HelpScreenManager Help = HelpScreenManager.Instance;
		// The open and close sequence runs twice, so the second round starts from whatever state
		// the first one left.
		for ( int Round = 0; Round < 2; Round++ )
		{
			Help.ToggleHelpScreen();
			Assert.True( Help.HelpScreenContainer.activeSelf );
			Assert.Equal( 0.0f, Time.timeScale );
			GameScene.Run( 1.5f );
			Assert.True( Help.HelpScreenContainer.activeSelf );
			DragPaper.Instance.transform.localPosition = new Vector3( 0, 500, 0 );
			Help.ToggleHelpScreen();
			// The content moves back at 2000 units per unscaled second, so 500 units take 0.25 s,
			// or 16 frames. After these 8 frames it is at most halfway, and the game must still be
			// paused.
			GameScene.Run( 0.125f );
			Assert.Equal( 0.0f, Time.timeScale );
			GameScene.Run( 0.25f );
			Assert.Equal( 1.0f, Time.timeScale );
			Assert.Equal( new Vector3( 0, 0, 0 ), DragPaper.Instance.transform.localPosition );
			GameScene.Run( 0.5f );
			Assert.True( Help.HelpScreenContainer.activeSelf );
			GameScene.Run( 0.5f );
			Assert.False( Help.HelpScreenContainer.activeSelf );
		}
		Help.ToggleHelpScreen();
		DragPaper.Instance.transform.localPosition = new Vector3( 0, 500, 0 );
		Help.ToggleHelpScreen();
		// Reopening while the content is still scrolling home must leave the screen open and
		// paused.
		GameScene.Run( 0.125f );
		Help.ToggleHelpScreen();
		GameScene.Run( 2.0f );
		Assert.True( Help.HelpScreenContainer.activeSelf );
		Assert.Equal( 0.0f, Time.timeScale );
	}

	[Fact]
	public void IntroWaitsForATapThenPlaysThreeTimedNotesAndCloses ( )
	{
		IntroTopDarken Intro = IntroTopDarken.Instance;
		Intro.ResetIntro();
		// Losing focus before the tap must change nothing: two seconds later the prompt still
		// shows and the second note has not started.
		Intro.gameObject.SendMessage( "OnApplicationFocus", false );
		GameScene.Run( 2.0f );
		Assert.True( Intro.TapToContinue.activeSelf );
		Assert.False( Intro.NoteTweens[ 1 ].enabled );
		Intro.gameObject.SendMessage( "OnClick" );
		Assert.False( Intro.TapToContinue.activeSelf );
		GameScene.Run( 1.5f );
		Assert.True( Intro.NoteTweens[ 2 ].enabled );
		Assert.False( Intro.NoteTweens[ 3 ].enabled );
		Intro.gameObject.SendMessage( "OnApplicationFocus", false );
		Assert.True( Intro.NoteTweens[ 3 ].enabled );
		// Run(0.9f) runs 58 frames (0.90625 s) and Run(0.2f) runs 13 more (0.203125 s). The intro
		// must therefore close between about 0.91 s and 1.11 s after the focus loss that started
		// the third note.
		GameScene.Run( 0.9f );
		Assert.True( Intro.IsActive );
		GameScene.Run( 0.2f );
		Assert.False( Intro.IsActive );
		Assert.False( Intro.gameObject.activeSelf );
	}

	[Fact]
	public void JoystickPulsesUntilTouchedThenFadesAfterRelease ( )
	{
		JoystickButtonAlpha Joystick = JoystickButtonAlpha.Instance;
		Engine.Frame( 0.25f );
		Assert.Equal( 1.05f, Joystick.JoystickButton.transform.localScale.x, 4 );
		Engine.Frame( 0.5f );
		Assert.Equal( 1.1f, Joystick.JoystickButton.transform.localScale.x, 4 );
		Engine.Frame( 0.25f );
		Assert.Equal( 1.05f, Joystick.JoystickButton.transform.localScale.x, 4 );
		Joystick.JoystickTouched();
		Assert.Equal( Vector3.one, Joystick.JoystickButton.transform.localScale );
		GameScene.Run( 1.0f );
		Assert.Equal( 1.0f, Joystick.JoystickButton.alpha );
		Joystick.JoystickStopTouched();
		GameScene.Run( 2.0f );
		Assert.Equal( 0.4f, Joystick.JoystickButton.alpha, 4 );
		Assert.Equal( 0.2f, Joystick.JoystickBG.alpha, 4 );
		Joystick.JoystickTouched();
		Assert.Equal( 0.5f, Joystick.JoystickBG.alpha );
	}

	[Fact]
	public void LandingLightGapsMoveOneLightEachStepAndWrap ( )
	{
		LandingLightFlash Flash = LandingLightFlash.Instance;
		string Lit ( List<ProFlare> Row ) => string.Concat( Row.Select( Light => Light.enabled ? '*' : '.' ) );
		Engine.Frame( 0.04f );
		Assert.Equal( "**********", Lit( Flash.LandingLightsLeft ) );
		Engine.Frame( 0.04f );
		Assert.Equal( "..**...**.", Lit( Flash.LandingLightsLeft ) );
		Engine.Frame( 0.08f );
		Assert.Equal( "...**...**", Lit( Flash.LandingLightsLeft ) );
		Assert.Equal( "...**...**", Lit( Flash.LandingLightsRight ) );
		for ( int Step = 0; Step < 10; Step++ )
			Engine.Frame( 0.08f );
		Assert.Equal( "...**...**", Lit( Flash.LandingLightsLeft ) );

		StringWriter Output = CaptureConsole();
		GameObject Odd = new GameObject( "OddLights" );
		// The object stays inactive while the component and one left light are added. The uneven
		// rows are then in place before SetActive(true) wakes the component.
		Odd.SetActive( false );
		LandingLightFlash OddFlash = Odd.AddComponent<LandingLightFlash>();
		OddFlash.LandingLightsLeft.Add( Odd.AddComponent<ProFlare>() );
		Odd.SetActive( true );
		Assert.Contains( "landing light count does not match", Output.ToString() );
		Assert.Null( Odd.GetComponent<LandingLightFlash>() );
	}

	[Fact]
	public void MissionTitleShowsTheChosenBriefAndClearsWhenHidden ( )
	{
		GameObject Title = GameObject.Find( "MissionTitle" );
		UILabel Label = Title.GetComponent<UILabel>();
		Assert.Equal( "Night Landing", Label.text );
		GameScene.Run( 0.5f );
		Assert.Equal( 0.5f, Label.alpha );
		// SetActive(false) calls OnDisable on the enabled behaviours at once, so the label is
		// checked without running a frame.
		Title.SetActive( false );
		Assert.Equal( string.Empty, Label.text );
		Assert.Equal( 0.0f, Label.alpha );
	}

	[Fact]
	public void ExplosionReplaysJustOverEveryTwoSeconds ( )
	{
		StringWriter Output = CaptureConsole();
		// Each play logs one "Explosion plays" line, so the count is the number of pieces the text
		// splits into, minus one.
		int Plays ( ) => Output.ToString().Split( "Explosion plays" ).Length - 1;
		Engine.Frame( 1.0f );
		Engine.Frame( 1.0f );
		Assert.Equal( 0, Plays() );
		// Exactly 2 s plays nothing, and 0.01 s more does. The next 2.0 s frame again falls short,
		// so the second play needs another 0.01 s.
		Engine.Frame( 0.01f );
		Assert.Equal( 1, Plays() );
		Engine.Frame( 2.0f );
		Assert.Equal( 1, Plays() );
		Engine.Frame( 0.01f );
		Assert.Equal( 2, Plays() );
	}
}
