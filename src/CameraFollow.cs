/*
 * Forces the main camera's width-to-height ratio to scalesize at startup, and the Escape key
 * toggles the action object on or off with each press.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public float scalesize = 1.6666666f;
    public GameObject action;
    bool checkPlay;
	// Use this for initialization
	void Start ()
	{
	    Camera.main.aspect = scalesize;
	}
	
	// Update is called once per frame
	void Update () {
	    if(Input.GetKeyDown(KeyCode.Escape))
	    {
	        if (action != null)
	        {
	            if (action.activeSelf)
	            {
	                action.SetActive(false);
	            }
	            else
	            {
                    action.SetActive(true);
	            }
	        }
	    }
	}
}
