/*
 * Forwards a sprite index to the UseImageControl on one of six fixed objects, with one public
 * method per object. For example, ShowMan3(2) shows sprite 2 on man3.
 */
using UnityEngine;

public class UseSubGameobject : MonoBehaviour 
{


    /// <summary>
    /// Each of these must carry a UseImageControl, because the Show methods call it without
    /// checking for one.
    /// </summary>
    public GameObject man1;
    public GameObject man2;
    public GameObject man3;
    public GameObject man4;
    public GameObject man5;
    public GameObject man6;

// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void ShowMan1(int index)
	{
        man1.GetComponent<UseImageControl>().Show(index);
    }

    public void ShowMan2(int index)
    {
        man2.GetComponent<UseImageControl>().Show(index);
    }
    public void ShowMan3(int index)
    {
        man3.GetComponent<UseImageControl>().Show(index);
    }
    public void ShowMan4(int index)
    {
        man4.GetComponent<UseImageControl>().Show(index);
    }

    public void ShowMan5(int index)
    {
        man5.GetComponent<UseImageControl>().Show(index);
    }

    public void ShowMan6(int index)
    {
        man6.GetComponent<UseImageControl>().Show(index);
    }

}
