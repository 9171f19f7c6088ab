/*
 * Sound toggle button that shows the on or off sprite from the Sound preference (0 means on) and
 * flips both the sprite and the preference on each click.
 */
using UnityEngine;

public class SoundController : MonoBehaviour 
{
	public Sprite on;
	
	public Sprite off;
	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			GetComponent<SpriteRenderer>().sprite = on;
		}
		else 
		{
			GetComponent<SpriteRenderer>().sprite = off;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}


	void OnMouseUpAsButton()
	{
		// Any other value, including an unset key read as 0, turns sound off.
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			GetComponent<SpriteRenderer>().sprite = on;

            PlayerPrefs.SetInt("Sound",0);
		}
		else 
		{
			GetComponent<SpriteRenderer>().sprite = off;

			PlayerPrefs.SetInt("Sound",1);
		}
	}
}
