using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HelpScreenManager : MonoBehaviour {
	public static HelpScreenManager Instance;
	
	public TweenPosition PaperTween;
	public TweenAlpha DarkenBGTween, TapToResume;
	public GameObject HelpScreenContainer;
	
	bool isShowing = false;
	/// <summary>
	/// Counts finished reverse tweens; the container hides only after all three report in.
	/// </summary>
	int TotalComplete = 0;

	void Awake ( ) 
	{
		Instance = this;
		
		HelpScreenContainer.SetActive(false);
		PaperTween.enabled = false;
		TapToResume.enabled = false;
		DarkenBGTween.enabled = false;
	}
	
	public void ToggleHelpScreen ( )
	{
		isShowing = !isShowing;
		if ( isShowing )
		{
			Persistent.self.TogglePause( true );
			HelpScreenContainer.SetActive( true );
			
			// Finish callbacks are removed on show, and the count of a close cut short starts over,
			// so the forward tweens finishing do not count toward hiding the container.
			TotalComplete = 0;
			PaperTween.RemoveOnFinished( new EventDelegate ( HelpStateComplete ));
			DarkenBGTween.RemoveOnFinished( new EventDelegate ( HelpStateComplete ));
			TapToResume.RemoveOnFinished( new EventDelegate ( HelpStateComplete ));
		}
		else
		{
			StartCoroutine ( CleanUpHelpScreen ( ));
		}
		
		if ( isShowing )
		{
			PaperTween.PlayForward( );
			DarkenBGTween.PlayForward( );
			TapToResume.PlayForward( );
		}
	}
	
	IEnumerator CleanUpHelpScreen ( )
	{
		// Waits until the paper has scrolled back to its default position before the close
		// animation starts; reopened meanwhile, the close is called off.
		while (!DragPaper.Instance.ScrollBackToDefault() ) 
		{						
			yield return null;
			if ( isShowing )
				yield break;
		}
		// Callbacks are added only for the closing run, so HelpStateComplete fires three times,
		// once per reversed tween.
		PaperTween.AddOnFinished( new EventDelegate ( HelpStateComplete ));
		DarkenBGTween.AddOnFinished( new EventDelegate ( HelpStateComplete ));
		TapToResume.AddOnFinished( new EventDelegate ( HelpStateComplete ));

		PaperTween.PlayReverse( );
		DarkenBGTween.PlayReverse( );
		TapToResume.PlayReverse( );
		// Unpauses as soon as the reverse tweens start, not when they finish.
		Persistent.self.TogglePause( false );
	}
	
	void HelpStateComplete ( )
	{
		TotalComplete ++;

		// Three matches the number of tweens played in reverse.
		if ( TotalComplete >= 3 )
		{
			TotalComplete = 0;
			HelpScreenContainer.SetActive( false );
		}
	}
}
