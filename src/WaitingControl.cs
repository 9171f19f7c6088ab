using UnityEngine;


/// <summary>
/// Raises a saved Level of 2 to 3 and sets the target scene to 3 before moving on after time
/// seconds.
/// </summary>
public class WaitingControl : MonoBehaviour 
{
	public float time;

	public string nameScene;

	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.GetInt("Level",1)==2) PlayerPrefs.SetInt("Level",3);

		PlayerPrefs.SetInt("Scene",3);

		Invoke("NextScene",time);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void NextScene ()
	{
		Application.LoadLevel(nameScene);
	}


}
