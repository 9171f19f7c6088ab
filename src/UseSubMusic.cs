using UnityEngine;

/// <summary>
/// A one-shot random clip. The object destroys itself after 2 s.
/// </summary>
public class UseSubMusic : MonoBehaviour 
{

	public AudioClip[] clips;

	// Use this for initialization
	void Start () 
	{
		// The upper bound of 8 is exclusive, so clips must hold at least 8 entries.
		audio.clip = clips[Random.Range(0,8)];
		audio.loop = false;
		audio.Play();
		Invoke("Des",2f);
    }
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void Play()
	{
		
	}
	
	void Des()
	{
		Destroy(this.gameObject);
	}

}
