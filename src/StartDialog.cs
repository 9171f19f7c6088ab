/*
 * Drops sub into place with a bouncing HOTween tween once the dialog is active, and moves it back
 * up when the dialog is disabled.
 */
using UnityEngine;
using Holoville.HOTween;

public class StartDialog : MonoBehaviour 
{
	public GameObject sub;

	/// <summary>
	/// Static, so all StartDialog instances share it: only one of them runs Move until some
	/// instance is disabled.
	/// </summary>
	private static bool check;


	public GameObject yes;

	public GameObject no;

	public bool checkbanner;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!check)
		{
			check = true;

			Move();
		}
	}


	void OnDisable()
	{
		// Puts sub back five units up, so the next Move tweens it down to zero again.
		sub.transform.localPosition = new Vector3(0,5,0);
		check = false;
	}

	void Move()
	{
		TweenParms param = new TweenParms().Prop("localPosition", Vector3.zero).Ease(EaseType.EaseOutBounce);
		HOTween.To(sub.transform, 1f, param).ApplyCallback(CallbackType.OnComplete, EnableBox);
	}

	void EnableBox()
	{
	}

}
