/*
 * Runs one or two chasing dark bands along paired rows of ProFlare lights. Every 0.08 s, cursor A
 * steps one index with wrap-around. The lights at cursor-1, cursor and cursor+1 are switched off
 * in both rows, and the light two behind is switched back on, so a three-light gap travels down
 * the rows. When UseLightB is set, cursor B does the same, LightBDelay lights apart. Both rows are
 * indexed together, so their counts must match.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class LandingLightFlash : MonoBehaviour {
	
	public static LandingLightFlash Instance;
	public List<ProFlare> LandingLightsLeft = new List<ProFlare>(), LandingLightsRight = new List<ProFlare>();
	int TotalLights = 0, CurLightA = 0, CurLightB = 0;
	float NextLightWaitTime = 0.0f;
	public bool UseLightB = true;
	public int LightBDelay = 10;
	
	public int DistanceOverride = 7000;
	
	// Use this for initialization
	void Awake ()
	{
		Instance = this;
		
		// Destroy(this) removes only this component, and the return skips all setup.
		if ( LandingLightsLeft.Count != LandingLightsRight.Count )
		{
			Debug.LogWarning ( "The left and right landing light count does not match!", this.gameObject );
			Destroy( this );
			return;
		}
		
		TotalLights = LandingLightsLeft.Count;
		// Cursor B starts LightBDelay indices from A, e.g. 10 against 0. This start must be below
		// the light count, or its first step indexes past the end.
		CurLightB = LightBDelay;
		
		foreach ( ProFlare Light in LandingLightsLeft )
		{
			Light.GlobalMaxDistance = DistanceOverride;
		}
		
		foreach ( ProFlare Light in LandingLightsRight )
		{
			Light.GlobalMaxDistance = DistanceOverride;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		NextLightWaitTime += Time.deltaTime;
		// The accumulator is zeroed rather than reduced, so any overshoot on a long frame is
		// dropped.
		if ( NextLightWaitTime >= 0.08f )
		{
			NextLightWaitTime = 0.0f;
			
			// Wrap-around for the light two behind: with 10 lights, CurLightA 0 relights index 8
			// and darkens 9, 0 and 1, while CurLightA 1 relights 9. At least two lights are
			// needed.
			if ( CurLightA - 1 >= 0 )
			{
				if ( CurLightA - 2 >= 0 )
				{
					LandingLightsLeft[ CurLightA - 2 ].enabled = true;
					LandingLightsRight[ CurLightA - 2 ].enabled = true;
				}
				else
				{
					LandingLightsLeft[ TotalLights - 1 ].enabled = true;
					LandingLightsRight[ TotalLights - 1 ].enabled = true;
				}
			}
			else
			{
				LandingLightsLeft[ TotalLights - 2 ].enabled = true;
				LandingLightsRight[ TotalLights - 2 ].enabled = true;
			}
			
			LandingLightsLeft[ ( CurLightA > 0 ) ? CurLightA - 1 : TotalLights - 1 ].enabled = false;
			LandingLightsRight[ ( CurLightA > 0 ) ? CurLightA - 1 : TotalLights - 1 ].enabled = false;
			
			LandingLightsLeft[ CurLightA ].enabled = false;
			LandingLightsRight[ CurLightA ].enabled = false;
			
			LandingLightsLeft[ ( CurLightA + 1 >= TotalLights ) ? 0 : CurLightA + 1 ].enabled = false;
			LandingLightsRight[ ( CurLightA + 1 >= TotalLights ) ? 0 : CurLightA + 1 ].enabled = false;
			
			// The cursor wraps from the last index back to 0.
			CurLightA = ( CurLightA + 1 >= TotalLights ) ? 0 : CurLightA + 1;
			
			
			// B works on the same lists after A, so where the bands meet, B's relight can switch
			// on a light inside A's band.
			if ( UseLightB )
			{
				if ( CurLightB - 1 >= 0 )
				{
					if ( CurLightB - 2 >= 0 )
					{
						LandingLightsLeft[ CurLightB - 2 ].enabled = true;
						LandingLightsRight[ CurLightB - 2 ].enabled = true;
					}
					else
					{
						LandingLightsLeft[ TotalLights - 1 ].enabled = true;
						LandingLightsRight[ TotalLights - 1 ].enabled = true;
					}
				}
				else
				{
					LandingLightsLeft[ TotalLights - 2 ].enabled = true;
					LandingLightsRight[ TotalLights - 2 ].enabled = true;
				}
				
				LandingLightsLeft[ ( CurLightB > 0 ) ? CurLightB - 1 : TotalLights - 1 ].enabled = false;
				LandingLightsRight[ ( CurLightB > 0 ) ? CurLightB - 1 : TotalLights - 1 ].enabled = false;
				
				LandingLightsLeft[ CurLightB ].enabled = false;
				LandingLightsRight[ CurLightB ].enabled = false;
				
				LandingLightsLeft[ ( CurLightB + 1 >= TotalLights ) ? 0 : CurLightB + 1 ].enabled = false;
				LandingLightsRight[ ( CurLightB + 1 >= TotalLights ) ? 0 : CurLightB + 1 ].enabled = false;
				
				CurLightB = ( CurLightB + 1 >= TotalLights ) ? 0 : CurLightB + 1;
			}
		}
	}
}
