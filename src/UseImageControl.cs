/*
 * Sets this object's SpriteRenderer sprite from the sprite array. Show changes it at once, and
 * SetIndex defers the change to the next Update. A random sprite can be picked at start, and after
 * Hidden the sprite fades out a little every frame.
 */
using UnityEngine;

public class UseImageControl : MonoBehaviour 
{
	
	public Sprite[] sprite;

	SpriteRenderer render;

	public bool random;

	public bool check;

	public int id;

	bool visiable;
	// Use this for initialization
	void Start () 
	{
		render = GetComponent<SpriteRenderer>();

		// Random.Range with int bounds excludes the upper bound, so every index from 0 to Length-1
		// can be chosen.
		if(random) render.sprite = sprite[Random.Range(0, sprite.Length)];
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(check)
		{
			render.sprite = sprite[id];

			check = false;
		}


		if(visiable)
		{
			Color color = gameObject.GetComponent<SpriteRenderer>().color;

			// At 0.005 per frame, a fully opaque sprite reaches zero alpha after about 200 frames.
			color.a -= 0.005f;
			
			if(color.a <= 0) color.a = 0;
			
			gameObject.GetComponent<SpriteRenderer>().color = color;
		}

	}

	public void Show(int index)
	{
		// -1 clears the sprite; any other value must be a valid index into sprite.
		if(index == - 1)
		{
			render.sprite = null;
		}
		else 
		{
			render.sprite = sprite[index];
		}

		id = index;
	}

	public void SetIndex(int index)
	{
		id = index;

		check = true;
	}

	void Hidden()
	{
		visiable = true;
	}



	void SetStateDefault()
	{
		print("acx");
		Animator animator = GetComponent<Animator>();
		animator.SetInteger("state", 0);
	}
}
