/*
 * Keeps a background audio object alive across scene loads and follows the Sound preference each
 * frame: 0 plays it and 1 pauses it.
 */
using UnityEngine;

public class SoundBackground : MonoBehaviour 
{

	public AudioSource source;

	/// <summary>
	/// Records whether play was last requested, so Play and Pause are issued once per change rather
	/// than every frame.
	/// </summary>
	bool checkPlay;
	void Awake () 
	{
		DontDestroyOnLoad(this.gameObject);		
	}

	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.GetInt("Sound")== 0)
		{
            source.Play();
		}

	
	}
	
	// Update is called once per frame
	void Update () 
	{

		if(PlayerPrefs.GetInt("Sound")== 0 && !checkPlay)
		{
			if(audio != null )
			{
				audio.Play();
            }

			checkPlay = true;
		}

		if(PlayerPrefs.GetInt("Sound") == 1 && checkPlay)
		{
			if(audio != null )
			{
				audio.Pause();
			}
			
			checkPlay = false;
		}
		
	}
}
