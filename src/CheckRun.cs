using UnityEngine;

/// <summary>
/// Holds a reference to the intro object. It has no behaviour of its own.
/// </summary>
public class CheckRun : MonoBehaviour 
{
	public GameObject intro;

	// Use this for initialization
	void Start () 
	{

        }

	// Update is called once per frame
	void Update () 
	{
	
	}
}
