/*
 * Steps through a four-note intro, one tween per stage, starting only when ResetIntro is called.
 * Stage 0 waits for a click on this object, stages 1 to 3 advance when their tween finishes, and
 * stage 4 hides the object. EndCurTween advances from a tween's finish callback or a focus change,
 * and removes that callback as it goes.
 */
using UnityEngine;
using System.Collections.Generic;

public class IntroTopDarken : MonoBehaviour {
	public static IntroTopDarken Instance;
	public List<UITweener> NoteTweens = new List<UITweener>();
	
	public GameObject TapToContinue, NormalTutorialNote;
	
	int CurTweenStage = 0;
	
	bool WaitingForClick = false;
	
	EventDelegate EndTweenDelegate = null;
	
	bool _IsActive = false;
	public bool IsActive
	{
		get { return _IsActive; }
		private set { _IsActive = value; }
	}

	// Use this for initialization
	void Awake ()
	{
		Instance = this;
		EndTweenDelegate = new EventDelegate(EndCurTween);
	}

	void OnApplicationFocus ( bool focusState )
	{
		// A focus change either way, once past stage 0, skips the playing note straight to the
		// next stage.
		if ( IsActive && CurTweenStage >= 1 )
			EndCurTween();
	}

	
	public void ResetIntro ( )
	{
		EndTweenDelegate = new EventDelegate(EndCurTween);
		IsActive = true;
		gameObject.SetActive( true );
		foreach ( UITweener Tween in NoteTweens )
		{
			// Tweens are rewound and disabled so that each plays only when its own stage enables
			// it.
			Tween.ResetToBeginning();
			Tween.enabled = false;
		}
		
		CurTweenStage = 0;
		WaitingForClick = false;
		SetNextTween();
	}
	
	void OnClick ( )
	{
		if ( WaitingForClick )
		{
			CurTweenStage ++;
			WaitingForClick = false;
			TapToContinue.SetActive( false );
			SetNextTween();
		}
	}

	public void SetNextTween ( )
	{
		switch ( CurTweenStage )
		{
		case 0:
			PlayCurTween( true );
			break;
		case 1:
			PlayCurTween();
			break;
		case 2:
			PlayCurTween( );
			break;
		case 3:
			PlayCurTween( );
			break;
		case 4:
			EndOfTween();
			break;
		}
	}
	
	void PlayCurTween ( bool ClickContinue = false )
	{
		// NoteTweens needs entries for stages 0 to 3, since stage 4 never indexes it.
		NoteTweens[ CurTweenStage ].enabled = true;
		NoteTweens[ CurTweenStage ].PlayForward();
		if ( !ClickContinue )	
		{
			NoteTweens[ CurTweenStage ].AddOnFinished( EndTweenDelegate );
		}
		else
		{
			WaitingForClick = true;
			TapToContinue.SetActive( true );
		}
	}
	
	void EndCurTween ()
	{
		// Without this removal the callback would stay on the tween, and a replay after a reset
		// would fire EndCurTween for that stage again.
		NoteTweens[ CurTweenStage ].RemoveOnFinished( EndTweenDelegate );
		CurTweenStage ++;
		SetNextTween();
	}
	
	public void EndOfTween ( )
	{
		IsActive = false;
		gameObject.SetActive( false );
	}
}
