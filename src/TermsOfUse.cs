using UnityEngine;

public class TermsOfUse : MonoBehaviour {

	// Use this for initialization
	public bool ok;

	public GameObject exitDialog;

	public string url;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// ok true continues to the intro. Otherwise the url is opened.
	/// </summary>
	void OnMouseUpAsButton()
	{
		if(ok)
		{
			Application.LoadLevel("Intro");
		}
		else 
		{
			Application.OpenURL(url);
		}

	}
}
