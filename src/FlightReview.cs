/*
 * Fills a review panel with a level's pilot rating and feedback list, and keeps the best rounded
 * rating for each level in PlayerPrefs; the most recently enabled instance is reachable through
 * Instance.
 */
using UnityEngine;

public class FlightReview : MonoBehaviour {
	public static FlightReview Instance;
	
	public UILabel FlightReviewTitle, PilotRatingTitle, BlueLabelTitle, PilotRatingLabel, FeedbackLabel;
	
	void OnEnable ( )
	{
		Instance = this;
	}
	
	public void UpdateValues ( BetterList<string> Feedback, float Score = 0.0f)
	{
		// Score is scaled to a whole percent, e.g. 0.876 becomes 87.6, which rounds to 88.
		int Rounded = Mathf.RoundToInt( Score * 100.0f);
		
		if ( PilotRatingLabel != null )
		{
			PilotRatingLabel.text = Rounded.ToString() + "%";
		}
		FlightReviewTitle.text = "Pilot Flight Review (Level " + Menu_LevelSelect_NGUI.Instance.currentLevelID + ")";
		string FeedBackString = string.Empty;
		foreach( string NextString in Feedback )
		{
			FeedBackString += "- " + NextString + "\n";
		}
		FeedbackLabel.text = "[000000]" + FeedBackString + "[-]";
		
		if ( PilotRatingLabel != null )
		{
			// The -1 default means a level's first rating, even 0%, is stored; later ones replace
			// it only when strictly higher.
			int PrevPilotScore = PlayerPrefs.GetInt("PilotRating_" + Menu_LevelSelect_NGUI.Instance.currentLevelID, -1);
			if ( Rounded > PrevPilotScore )
			PlayerPrefs.SetInt("PilotRating_" + Menu_LevelSelect_NGUI.Instance.currentLevelID, Rounded);
		}
	}
}
