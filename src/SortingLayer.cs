using UnityEngine;

/// <summary>
/// Puts this object's renderer at sorting order 5 as soon as it awakes.
/// </summary>
public class SortingLayer : MonoBehaviour
{
    private void Awake()
    {
        this.renderer.sortingOrder = 5;

    }
    // Use this for initialization
    void Start()
    {
	
    }

    // Update is called once per frame
    void Update()
    {
	
    }
}
