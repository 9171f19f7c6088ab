using UnityEngine;

/// <summary>
/// This applies one sprite index to every sub and turns on the matching effect. The effect array
/// must be at least as long as sub.
/// </summary>
public class NenController : MonoBehaviour {

	public GameObject[] sub;

	public GameObject[] effect;

	// Use this for initialization
	void Start () 
	{

    }
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void Show(int index)
	{
		for(int i = 0 ; i < sub.Length; i++)
		{
			sub[i].GetComponent<UseImageControl>().Show(index);

			effect[i].SetActive(true);
		}
	}
}
