/*
 * Makes a 2D object one step in a chain of hints. A click turns off its collider and sends a
 * message named after curentState to its own GameObject. In Keo mode the object instead follows
 * the mouse while held and snaps back on release. IsHelp, called at Start or sent by an earlier
 * step, re-arms it: sound, collider and hint object. Touching an object tagged checkTag passes the
 * turn to obNext[value] through IsHelp and deactivates this object.
 */
using Holoville.HOTween;
using UnityEngine;

public class ActionController : MonoBehaviour
{
    public enum State
    {
        RunAnimation,
        RunAction,
        NextHelp,
        RunActionChangeImage,
        ChangePosAndImage,
        ChangeZ,
        Visiable,
        ShowObject,
        HiddenObject,
        Next,
        Home,
        HiddenAndShow,
        Yes,
        No,
        ChoseLevel,
        CreateObject
    };

    public State curentState;
    public State nextState;
    public GameObject[] obNext;
    public bool drap;
    public bool multihelp;
    public enum TypeHelp { Scale, Chi, Keo };
    public TypeHelp currenHelp = TypeHelp.Chi;
    public GameObject obHelp;
    public int value;
    public bool playSoundAwake;
    public GameObject[] obAction;
    Vector3 saveScale;
    public AudioSource source;
    bool statusDrap;
    bool statusHelp = false;
    public Vector3 begin;
    public Vector3 end;
    public bool startHelp;
    public string checkTag;
    Vector3 savePos;
    public bool playSound;

	// Use this for initialization
	void Start () {
        savePos = transform.position;
        if (startHelp)
        {
            IsHelp();
        }
        saveScale = transform.localScale;
        // PlayerPrefs returns 0 for a missing key, so sound plays unless Sound was set to another
        // value.
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            if (playSoundAwake)
            {
                source.Play();
            }
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
	    if(statusDrap)
	    {
	        Vector3 newpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	        // Input.mousePosition has z 0, which maps onto the camera's own plane, so the object's
	        // z is kept instead.
	        newpos.z = transform.position.z;
            transform.position = newpos;
	    }
	}

    void OnMouseDown()
    {
        if(currenHelp == TypeHelp.Keo)
        {
            statusDrap = true;
        }
    }

    void OnMouseUp()
    {
        if(currenHelp == TypeHelp.Keo)
        {
            statusDrap = false;
            // move back position
            transform.position = savePos;
         }
            
    }

    void OnMouseUpAsButton()
    {
        if(currenHelp == TypeHelp.Keo)
        {
            // Dragged objects never send their state message.
            return;
        }
        // The collider stays off until IsHelp enables it again, so a second click cannot resend
        // the message.
        collider2D.enabled = false;
        transform.localScale = saveScale;
        gameObject.SendMessage(curentState.ToString(), SendMessageOptions.DontRequireReceiver);
    }

    void HelpDrap()
    {
        if (!statusHelp)
        {
            obHelp.transform.position = begin;
            var tweenParams = new TweenParms().Prop("position", end).Ease(EaseType.EaseOutSine);
            // The OnComplete callback restarts the loop: each pass jumps back to begin and eases
            // to end over 1.5 s, until statusHelp turns true.
            HOTween.To(obHelp.transform, 1.5f, tweenParams).ApplyCallback(CallbackType.OnComplete, HelpDrap);
        }
    }

    void IsHelp()
    {
        
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            if (playSound)
            {
                if (source != null)
                {
                    source.Play();
                }   
            }
        }
        if (collider2D != null)
        {
            collider2D.enabled = true;
        }

        if (obHelp != null)
        {
            obHelp.SetActive(true);
            obHelp.transform.position = begin;
        }

        if (drap)
        {
            HelpDrap();
        }       
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == checkTag)
        {
            obHelp.SetActive(false);
            statusDrap = false;
            statusHelp = true;
            // value picks which next step receives IsHelp, so it must be an index inside obNext.
            obNext[value].SendMessage("IsHelp", SendMessageOptions.DontRequireReceiver);
            other.gameObject.renderer.enabled = true;
            gameObject.SetActive(false);
        }
        
    }
}
