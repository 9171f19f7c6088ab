/*
 * Plays source once after a delay of time seconds when isNowPlay is set, or at once through Play;
 * either way it plays only while the Sound preference is 0.
 */
using UnityEngine;

public class PlaySoundController : MonoBehaviour 
{
	public AudioSource source;

	public bool isNowPlay;

	public float time;

	private float sec;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		if(isNowPlay)
		{
			sec += Time.deltaTime;

			if(sec >= time)
			{
				if(PlayerPrefs.GetInt("Sound") == 0)
				{
                    source.Play();
				}

				// Cleared even when sound is off, so the delayed play does not fire later.
				isNowPlay = false;
			}

		}

	}


	public void Play()
	{
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
            source.Play();
		}

	}

}
