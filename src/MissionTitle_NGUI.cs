/*
 * Shows a mission title on enable by picking a string from TitleList with the level select's
 * briefCache and playing the tween forward, then rewinds the tween and clears the text on disable.
 */
using UnityEngine;
using System.Collections.Generic;

public class MissionTitle_NGUI : MonoBehaviour
{
	private UILabel TitleLabel;
	private UITweener TitleTween;
	public List<string> TitleList = new List<string>();


	private void Awake()
	{
		TitleLabel = GetComponent<UILabel>();
		TitleTween = GetComponent<UITweener>();

		if (!TitleLabel)
			Debug.LogWarning("Failed to find UILabel for MissionTitle_NGUI!", gameObject);
		if (!TitleTween)
			Debug.LogWarning("Failed to find UITweener for MissionTitle_NGUI!", gameObject);
	}


	private void OnDisable()
	{
		// Rewinding here lets the next OnEnable play from the start.
		TitleTween.ResetToBeginning();
		TitleLabel.text = string.Empty;
	}


	private void OnEnable()
	{
		if (Menu_LevelSelect_NGUI.Instance != null)
		{
			// briefCache counts from 1, so 1 reads TitleList[0]; it must lie between 1 and the
			// list count.
			TitleLabel.text = TitleList[Menu_LevelSelect_NGUI.Instance.briefCache - 1];

		}
		TitleTween.PlayForward();
	}
}
