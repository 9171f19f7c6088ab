using UnityEngine;

/// <summary>
/// Each level button unlocks when the saved Level is at or above its level number. Unlocked buttons
/// show sprite 1 and locked ones sprite 0.
/// </summary>
public class LevelController : MonoBehaviour 
{

	public int level;

	bool status;

	public Animator ani;

	float sec;



	// Use this for initialization
	void Start () 
	{

	
	}
	
	// Update is called once per frame
	void Update () {
	// SetProperties runs once, on the first frame.
	if(!status) SetProperties();
	}


	void SetProperties()
	{

		if(PlayerPrefs.GetInt("Level",1) >= level)
		{
			for(int i = 0; i < transform.childCount; i++)
			{
				transform.GetChild(i).gameObject.GetComponent<UseImageControl>().Show(1);
			}

			gameObject.collider2D.enabled = true;

			// The first jump comes after level seconds and repeats every Level seconds, so the
			// unlocked buttons jump one after another.
			InvokeRepeating("Jump", level,PlayerPrefs.GetInt("Level",1));

		}
		else 
		{
			for(int i = 0; i < transform.childCount; i++)
			{
				transform.GetChild(i).gameObject.GetComponent<UseImageControl>().Show(0);
			}

			gameObject.collider2D.enabled = false;
		}

		status = true;
	}


	void OnMouseEnter()
	{

		transform.GetChild(1).transform.localScale = new Vector3(1.2f,1.2f,1);
		
	}
	
	void OnMouseExit()
	{
		
		transform.GetChild(1).transform.localScale = new Vector3(1,1,1);
		
	}

	void OnMouseUpAsButton()
	{

		transform.GetChild(1).transform.localScale = new Vector3(1,1,1);

		PlayerPrefs.SetInt("Scene", level);

		Application.LoadLevel("Loading");
	}

	void Jump()
	{
		ani.SetInteger("state",1);
		
	}

}
