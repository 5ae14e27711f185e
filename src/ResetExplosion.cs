using UnityEngine;

public class ResetExplosion : MonoBehaviour
{
	private ParticleSystem Explosion;
	private float TimeElapsed = 0;
	// Use this for initialization
	void Start ()
	{
		Explosion = GameObject.Find( "Explosion").GetComponent<ParticleSystem>();
	}
	
	void PlayExplosion ()
	{
		if (Explosion != null)
		{
			Explosion.Play();
		}
	}
	// Update is called once per frame
	void Update ()
	{
		// Counts frame time so the effect replays about every two seconds; the timer resets to
		// zero, so any overshoot past 2.0 is dropped.
		TimeElapsed += Time.deltaTime;
		if ( TimeElapsed > 2.0f )
		{
			TimeElapsed = 0.0f;
			PlayExplosion();
		}
	}
}
