using UnityEngine;


/// <summary>
/// Destroys its object 1.5 s after it spawns. It is used for short-lived effects.
/// </summary>
public class TimeLife : MonoBehaviour 
{


	// Use this for initialization
	void Start () 
	{
		Invoke("Broken", 1.5f);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}



	void Broken()
	{
		Destroy(this.gameObject);
	}

}
