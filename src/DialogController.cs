using Holoville.HOTween;
using UnityEngine;

/// <summary>
/// On start, moves this object from begin to end over timeMove seconds with an easing that slows
/// toward the end.
/// </summary>
public class DialogController : MonoBehaviour
{
    public Vector3 begin;
    public Vector3 end;
    public float timeMove;
	// Use this for initialization
	void Start ()
	{
	    transform.position = begin;
        var tweenParams = new TweenParms().Prop("position", end).Ease(EaseType.EaseOutCubic);
        HOTween.To(transform, timeMove, tweenParams);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
