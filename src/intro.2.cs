using UnityEngine;

/// <summary>
/// Starts the intro sound 1.5 s after the scene starts.
/// </summary>
public class intro : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		AudioSource source = GetComponent<AudioSource>();
		source.PlayDelayed(1.5f);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
