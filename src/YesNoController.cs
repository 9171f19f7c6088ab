/*
 * Confirm button for a dialog that grows on hover and, on click, either quits the app when yes is
 * set or hides the dialog.
 */
using UnityEngine;

public class YesNoController : MonoBehaviour {

	// Use this for initialization

	public bool yes;

	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseEnter() 
	{
		
		transform.localScale = new Vector3(1.2f,1.2f,1);
		
	}
	
	void OnMouseExit()
	{
		transform.localScale = new Vector3(1,1,1);
		
	}

	void OnMouseUpAsButton()
	{
		if(yes) {Yes();}else {No();} 

		transform.localScale = new Vector3(1,1,1);
	}

	void Yes()
	{
		Application.Quit();
	}
	
	void No()
	{
		// Hides the grandparent, so the button must sit two levels below the dialog root.
		transform.parent.parent.gameObject.SetActive(false);
	}
}
