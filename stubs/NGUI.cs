// A small working replacement for the parts of NGUI that the game's scripts call, written from those callers.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1.0f;
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
}

public class UISprite : UIWidget
{
}

/// <summary>
/// The list the flight review takes its feedback in.
/// </summary>
public class BetterList<T> : List<T>
{
}

/// <summary>
/// A parameterless callback; two are equal when their callbacks are, so a new one removes what an equal one added.
/// </summary>
public class EventDelegate
{
	public delegate void Callback ( );
	Callback Call;

	public EventDelegate ( Callback call )
	{
		Call = call;
	}

	public void Execute ( )
	{
		Call();
	}

	public override bool Equals ( object other )
	{
		return other is EventDelegate d && d.Call == Call;
	}

	public override int GetHashCode ( )
	{
		return Call.GetHashCode();
	}
}

/// <summary>
/// Runs a factor from 0 to 1 forward, or back to 0 in reverse, over duration seconds of unscaled time, so
/// tweens go on while the game is paused; at the end it switches itself off and calls its finished delegates.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	public float duration = 1.0f;
	float Factor = 0.0f;
	bool Forward = true;
	List<EventDelegate> OnFinished = new List<EventDelegate>();

	protected abstract void Apply ( float factor );

	protected void Update ( )
	{
		Factor = Math.Clamp( Factor + ( Forward ? 1 : -1 ) * Time.unscaledDeltaTime / duration, 0.0f, 1.0f );
		Apply( Factor );
		if ( Factor == ( Forward ? 1.0f : 0.0f ) )
		{
			enabled = false;
			foreach ( EventDelegate Finished in OnFinished.ToList() )
				Finished.Execute();
		}
	}

	public void PlayForward ( )
	{
		Forward = true;
		enabled = true;
	}

	public void PlayReverse ( )
	{
		Forward = false;
		enabled = true;
	}

	public void ResetToBeginning ( )
	{
		Factor = 0.0f;
		Apply( Factor );
	}

	public void AddOnFinished ( EventDelegate del )
	{
		if ( !OnFinished.Contains( del ) )
			OnFinished.Add( del );
	}

	public void RemoveOnFinished ( EventDelegate del )
	{
		OnFinished.Remove( del );
	}
}

/// <summary>
/// Moves its own transform's localPosition from one point to another.
/// </summary>
public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Apply ( float factor )
	{
		transform.localPosition = Vector3.Lerp( from, to, factor );
	}
}

/// <summary>
/// Sets the alpha of the widget on its object.
/// </summary>
public class TweenAlpha : UITweener
{
	public float from = 0.0f, to = 1.0f;

	protected override void Apply ( float factor )
	{
		GetComponent<UIWidget>().alpha = from + ( to - from ) * factor;
	}
}
