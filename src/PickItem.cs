/*
 * On click, shows sprite index on obRun through whichever of UseImageControl and NenController it
 * carries (both if it has both), spawns effect, and hides help when one is set.
 */
using UnityEngine;

public class PickItem : MonoBehaviour {

    public GameObject obRun;

	public int index;

	public GameObject effect;

	public GameObject help;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnMouseUpAsButton() 
	{
        if (obRun.GetComponent<UseImageControl>() != null)
        {
            obRun.GetComponent<UseImageControl>().Show(index);
        }

        if (obRun.GetComponent<NenController>() != null)
        {
            obRun.GetComponent<NenController>().Show(index);
        }



		Instantiate(effect);


		if(help != null) help.SetActive(false);
	}
}
