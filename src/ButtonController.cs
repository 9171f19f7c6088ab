using System.IO;
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins;

public class ButtonController : MonoBehaviour
{
    public enum State
    {
        Next,
        Home,
        NextState,
        BackState,
        MoreGame,
        StartGame,
        EndGame,
        Capture,
        SaveImage,
        Close


    };
    public State curentState;
    public int level;
    public GameObject obClose;
    public GameObject obOpen;
    int checkTurn = 0;
    public GameObject nextButton;
    public AudioSource source;
    public bool help;
    int scaleDirection;
    private static byte[] bytes;
    public RenderTexture rt;
    public GameObject nextHelp;
    public GameObject menu1;
    public GameObject menu2;
    public GameObject obCam;
    public bool isEnd;
    private TestConnect Connect;
    private  bool  showEndOnce=true;
	// Use this for initialization
	void Start ()
	{
        scaleDirection = 1;
	}
	
	// Update is called once per frame
	void Update ()
	{
        if (help)
        {
            Vector3 local = transform.localScale;
            if (local.y >= 1.2f)
            {
                scaleDirection = -1;
            }
            if (local.y <= 1f)
            {
                scaleDirection = 1;
            }
            local.y = local.y + scaleDirection*(Time.deltaTime)/3;
            local.x = local.x + scaleDirection * (Time.deltaTime) / 3;
            transform.localScale = local;
        }
	}

    void OnMouseEnter()
    {
        transform.localScale = new Vector3(1.1f, 1.1f, 1f);
    }

    void OnMouseExit()
    {
        transform.localScale = new Vector3(1f, 1f, 1f);
    }

    void OnMouseUpAsButton()
    {
        gameObject.SendMessage(curentState.ToString(), SendMessageOptions.DontRequireReceiver);
    }

    void Home()
    {
        Application.LoadLevel("Home");
    }

    void Next()
    {
        if (level == 1)
        {
            GameObject.FindGameObjectWithTag("Banh").GetComponent<BanhStatus>().SetMan1();
        }
        if (level == 2)
        {
            GameObject.FindGameObjectWithTag("Banh").GetComponent<BanhStatus>().SetMan2();
        }
        if (level == 3)
        {
            GameObject.FindGameObjectWithTag("Banh").GetComponent<BanhStatus>().SetMan3();
        }
        if (level == 4)
        {
            GameObject.FindGameObjectWithTag("Banh").GetComponent<BanhStatus>().SetMan4();
        }
        if (level == 5)
        {
            GameObject.FindGameObjectWithTag("Banh").GetComponent<BanhStatus>().SetMan5();
        }
        if (level == 6)
        {
            GameObject.FindGameObjectWithTag("Banh").GetComponent<BanhStatus>().SetMan6();
        }
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            if (source != null)
            {
                source.Play();
            }
        }
        PlayerPrefs.SetInt("Scene", level + 1);

        if (level == 1 || level == 3 || level == 5)
        {
            Application.LoadLevel("Man" + (level + 1));
        }
        else
        {
            Application.LoadLevel("Loading");
        }
    }

    void NextState()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            if (source != null)
            {
                source.Play();
                print("asf" + source.clip.name);
            }
        }
        obClose.SetActive(false);
        obOpen.SetActive(true);
        nextButton.SetActive(true);
        gameObject.SetActive(false);
    }

    void BackState()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            if (source != null)
            {
                source.Play();
            }   
        }
        obClose.SetActive(false);
        obOpen.SetActive(true);
        nextButton.SetActive(true);
        gameObject.SetActive(false);
    }

    void MoreGame()
    {
        print("Sam cho");
        MyAdsManager.ShowMoreGame();
    }

    void StartGame()
    {
        Application.LoadLevel("Laybanh");
    }

    void EndGame()
    {
        if (isEnd && showEndOnce)
        {
            showEndOnce = false;
			Connect= GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
			if( Connect.Connected==true)
			{
				MyAdsManager.HideBanner();
				GameObject.Find("Main Camera").GetComponent<FullScreen>().EnableBanner = false;
            menu1.SetActive(true);
            menu2.SetActive(true);
			}
			
        }
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            source.Play();
        }
        obClose.SetActive(false);
        obOpen.SetActive(true);
        renderer.enabled = false;
        collider2D.enabled = false;
        GameObject ob = GameObject.FindGameObjectWithTag("Banh");
        Vector3 pos = ob.transform.position;
        pos.x = -0.11f;
        pos.y = -0.94f;
        var tweenParams = new TweenParms().Prop("position", pos).Ease(EaseType.EaseInQuint);
            HOTween.To(ob.transform, 2f, tweenParams).ApplyCallback(CallbackType.OnComplete, PlayEffect);
    }

    void PlayEffect()
    {
        nextButton.SetActive(true);
            obCam.SetActive(true);
    }

    void Capture()
    {
#if !UNITY_EDITOR
        obClose.SetActive(false);
        gameObject.renderer.enabled = false;
        collider2D.enabled = false;
        Camera cam = GameObject.Find("Main Camera").GetComponent<Camera>();
        cam.targetTexture = rt;
        cam.Render();
        RenderTexture.active = rt;
        Texture2D tex = new Texture2D(rt.width, rt.height, TextureFormat.ARGB32, false);
        tex.ReadPixels(new Rect(0, 0, tex.width, tex.height), 0, 0);
        tex.Apply();
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            source.Play();
        }
        Sprite photo = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
        obOpen.SetActive(true);
        obOpen.GetComponent<ImageControl>().Show(photo);
        bytes = tex.EncodeToPNG();
        cam.targetTexture = null;
        RenderTexture.active = null;
        nextButton.SetActive(false);
#endif
    }

    void SaveImage()
    {
        string name = "/mnt/sdcard/Bride Wedding Cake_" + System.DateTime.Now.ToString("HHmmssMMddyyyy") + ".png";
        File.WriteAllBytes(name, bytes);
        obClose.SetActive(false);
        obOpen.SetActive(true);
        nextButton.SetActive(true);
        nextHelp.SendMessage("IsHelp", SendMessageOptions.DontRequireReceiver);
    }

    void Close()
    {
        obClose.SetActive(false);
        obOpen.SetActive(true);
        nextButton.SetActive(true);
        nextHelp.SendMessage("IsHelp", SendMessageOptions.DontRequireReceiver);
    }

    void IsHelp()
    {
        help = true;
    }
}
