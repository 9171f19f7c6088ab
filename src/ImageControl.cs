using UnityEngine;

/// <summary>
/// Shows a captured picture on the duplicate's SpriteRenderer and turns on the shadow object.
/// </summary>
public class ImageControl : MonoBehaviour
{

    public GameObject duplicate;
    public GameObject shadow;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Show(Sprite sprite)
    {
        // duplicate must have a SpriteRenderer.
        duplicate.GetComponent<SpriteRenderer>().sprite = sprite;
        shadow.SetActive(true);
    }
}
