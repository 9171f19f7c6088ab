using UnityEngine;

/// <summary>
/// Each tappable scene object runs one step of the hint chain. On tap it calls the method named by
/// curentState through SendMessage, so every State value needs a method of the same name.
/// </summary>
public class ItemController : MonoBehaviour 
{
	public GameObject effect;					//effect

	public GameObject[] nextHelp;				//Hiện thị help tiếp theo khi Click
	public GameObject obHelp;					//Object qui định vị trí thông báo help


	public GameObject[] obAction;				//obAction
	public bool typeHelp;						//Nếu là kiểu thông báo thì typeHelp = true ngược lại là false
	public bool isStart;						//Tự động hiển thị thông báo khi Scene chạy
	public bool isEnd;							//Kết thúc
	public bool isActiveOrDeActiveTurnHelp;		//Ẩn hiện từ Help này qua Help khác 
	
	public int stateAnimation;					//Giá trị trạng thái Animation
	public int valueAction;						//Giá trị obAction
	
	public bool checkHelp;						//false = k check		true = có check
	bool isHidden;

	float scaleDirection;

	Vector3 saveScale;
	
	public Vector3 helpPos;						//Vị trị Help
	public bool playEffect;						//Phát Effect

	public bool multiHelp;						//Chức năng cho nhiều hành động


	public AudioSource source;	

	public bool checkWaiting;

	float timeWaited;


	public bool playSoundAwake;					//Phát âm thanh khi Scene chạy

	public int valueHelp;						//Giá trị Object Help tiếp theo 

	public bool drapItem;

	public State curentState;					//Trạng thái hiện tại
	public State nextState;						//Trạng thái tiếp theo
	/// <summary>
	/// The member names must match method names exactly. Renaming one breaks the SendMessage call
	/// with a missing-receiver error.
	/// </summary>
	public enum State 
	{
		RunAnimation,		//0		:-- Chạy Animation							||Example: RunAnimation						
		RunAction,			//1		:-- Gọi Action								||Example: RunAction
		NextHelp,			//2		:-- Hiển Thị Help Tiếp Theo					||Example: NextHelp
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
		CreateObject,
		
	}

	// Use this for initialization
	void Start () 
	{
		saveScale = transform.localScale;

		scaleDirection = 1;

		// Objects flagged isStart show their hint as soon as the scene starts. Without it, the
		// first hint of the chain never appears.
		if(isStart) IsHelp();

		// A Sound preference of 0 means sound is on. The setting is read this way throughout the
		// game.
		if(PlayerPrefs.GetInt("Sound") == 0 && playSoundAwake) 
		{
			AudioSource source = GetComponent<AudioSource>();
			source.Play();
		}

	}
	
	// Update is called once per frame
	void Update () 
	{

		// This pulses the hinted object between scale 1.0 and 1.15. The speed is deltaTime/3 per
		// frame, so one direction takes about 0.45 s.
		if(checkHelp)
		{
			Vector3 scale = transform.localScale;
			if(scale.y >= 1.15f) scaleDirection = -1;

			if(scale.y <= 1.0f) scaleDirection = 1;

			scale.y = scale.y +  scaleDirection*Time.deltaTime/3;

			scale.x = scale.x +  scaleDirection*Time.deltaTime/3;

			transform.localScale = scale;
		}

		// This fades alpha by 0.005 each frame, about 200 frames from opaque. At zero it calls
		// EndHidden once, which clears the flag and moves on to the next hint.
		if(isHidden)
		{
			Color color = gameObject.GetComponent<SpriteRenderer>().color;

			color.a -= 0.005f;
			
			if(color.a <= 0)
			{
				color.a = 0;
				EndHidden();
			}
			
			gameObject.GetComponent<SpriteRenderer>().color = color;
		}


		// In this mode stateAnimation is reused as the wait in seconds. ShowObject runs once when
		// timeWaited reaches it.
		if(checkWaiting && isEnd)
		{
			timeWaited += Time.deltaTime;

			if(timeWaited>= stateAnimation)
			{
				ShowObject();
				checkWaiting = false;
			}
		
		}

		


	}


	void OnMouseEnter()
	{

		transform.localScale = new Vector3(1.2f,1.2f,1);

	}

	void OnMouseExit()
	{

		transform.localScale = new Vector3(1,1,1);

	}

	/// <summary>
	/// The collider is turned off so the object cannot be tapped twice. IsHelp turns it back on
	/// when this object becomes the active hint again.
	/// </summary>
	void OnMouseUpAsButton()
	{

		checkHelp = false;

		gameObject.collider2D.enabled = false;

		if(typeHelp) obHelp.SetActive(false);

		transform.localScale = saveScale;

		// RequireReceiver logs an error if no method named after the state exists on this object.
		gameObject.SendMessage(curentState.ToString(),SendMessageOptions.RequireReceiver);

		// With multiHelp set, the first tap runs curentState and every later tap runs nextState.
		if(multiHelp == true )
		{
			curentState = nextState;
		}



	}


	/// <summary>
	/// valueAction holds the scene number here. Loading later opens the scene "Man" followed by
	/// that number.
	/// </summary>
	void Next()
	{
		PlayerPrefs.SetInt("Scene", valueAction);
		Application.LoadLevel("Loading");
	}

	void ChoseLevel()
	{
		Application.LoadLevel("ChoseLevel");
	}

	void Home()
	{
		Application.LoadLevel("Home");
	}

	void RunAnimation()
	{
		Animator animator = GetComponent<Animator>();

		animator.SetInteger("state",stateAnimation);

		// With multiHelp set, each tap moves the animator to the next integer state.
		if(multiHelp == true)
		{
			 stateAnimation = stateAnimation + 1;
		}
		
	}
	
	void RunAction()
	{

		NextHelp();

		transform.parent.gameObject.SetActive(false);

	}


	/// <summary>
	/// valueHelp must be a valid index into nextHelp. The target must have an IsHelp receiver, or
	/// SendMessage logs an error.
	/// </summary>
	void NextHelp()
	{

		nextHelp[valueHelp].SetActive(true);

		if(playEffect) PlayEffect();

		nextHelp[valueHelp].SendMessage("IsHelp",SendMessageOptions.RequireReceiver);
	
	}



	void EndAnimation()
	{
	}
	
	void EndAction()
	{
	}

	void EndHelp()
	{
	}

	void IsHelp()
	{
		// With multiHelp set, the sound plays only once because source is cleared after the first
		// play.
		if(PlayerPrefs.GetInt("Sound") == 0 && source != null )
		{
			source.Play();
			if(multiHelp == true) source = null;
		}

		// A true typeHelp shows the shared hint marker offset by helpPos from this object, keeping
		// the marker's own z. A false typeHelp makes the object pulse instead.
		if(!typeHelp)
		{
			checkHelp = true;
		}
		else
		{
			obHelp.SetActive(true);

			Vector3 pos = transform.position;
			
			pos.x = pos.x + helpPos.x;
			
			pos.y = pos.y + helpPos.y;

			pos.z= obHelp.transform.position.z;

			obHelp.transform.position = pos;
		}

		gameObject.collider2D.enabled = true;

	}

	void PlayEffect()
	{
		Instantiate(effect);
	}

	void RunActionChangeImage()
	{
		gameObject.GetComponent<UseImageControl>().Show(1);
	}

	void ChangeZ()
	{
		Vector3 pos = transform.position;

		// valueAction is reused as the z depth here.
		pos.z = valueAction;

		transform.position = pos;
	}

	void ChangePosAndImage()
	{
		RunActionChangeImage();

		ChangeZ();

		if(nextState == State.NextHelp)
		{
			NextHelp();
		}
	}


	void Visiable()
	{
		NextHelp();

		Destroy(gameObject);
	}

	void ShowObject()
	{
		obAction[valueAction].SetActive(true);

		if(multiHelp == true)
		{
			valueAction = valueAction + 1;
		}
	}

	void HiddenObject()
	{
		obAction[valueAction].SetActive(false);

		if(multiHelp == true )
		{
			valueAction = valueAction + 1;
		}
	}

	/// <summary>
	/// The hide/show pair uses two consecutive indices when multiHelp increments between them, for
	/// example hiding 0 and showing 1. On the first call with multiHelp, isEnd is set, so the next
	/// call hands the hint to obAction[valueAction].
	/// </summary>
	void HiddenAndShow()
	{
		HiddenObject();

		ShowObject();

		if(isEnd)
		{
			obAction[valueAction].GetComponent<ItemController>().IsHelp();
			return;
		}
		else 
		{
			if(multiHelp == true) isEnd = true;
		}

		if(isActiveOrDeActiveTurnHelp == true)
		{
			nextHelp[valueHelp].GetComponent<ItemController>().IsHelp();
		}
	}

	/// <summary>
	/// This sends Hidden to the target, which fades it out. If the target is an ItemController, it
	/// then continues that object's hint chain.
	/// </summary>
	void HiddenActionObject()
	{
		obAction[valueAction].SendMessage("Hidden",SendMessageOptions.RequireReceiver);

		
		if(multiHelp == true)
		{
			valueAction = valueAction + 1;
		}
	}

	void HiddenAllActionObject()
	{
		for(int i = 0; i < obAction.Length; i++)
		{
			obAction[i].SendMessage("Hidden",SendMessageOptions.RequireReceiver);
		}
	}


	void Hidden()
	{
		isHidden = true;
	}
	
	void EndHidden()
	{
		isHidden = false;
		
		NextHelp();
	}

	void CatbotActionObject()
	{
		obAction[valueAction].SendMessage("Catbot",SendMessageOptions.RequireReceiver);
	}

	void KhoiphucActionObject()
	{
		obAction[valueAction].SendMessage("Khoiphuc",SendMessageOptions.RequireReceiver);
	}

	void Khoiphuc()
	{
		Vector2 offset = gameObject.renderer.material.mainTextureOffset;

		offset.y = 0;

		gameObject.renderer.material.mainTextureOffset = offset;
	}

	/// <summary>
	/// Each call moves the texture offset down by 0.1. Khoiphuc resets the offset to 0.
	/// </summary>
	void Catbot()
	{
		Vector2 offset = gameObject.renderer.material.mainTextureOffset;
		
		offset.y = offset.y + 0.1f;

		gameObject.renderer.material.mainTextureOffset = offset;
	}

	void NextHelpTemp()
	{
		obHelp.SetActive(true);

		if(playEffect) PlayEffect();

		obHelp.GetComponent<ItemController>().IsHelp();
	}

	void NextHelpActionTemp()
	{
		obAction[0].SetActive(true);
		
		if(playEffect) PlayEffect();
		
		obAction[0].GetComponent<ItemController>().IsHelp();
	}


	void SetOrderLayer()
	{
		gameObject.renderer.sortingOrder = valueAction;
	}

	void SetActionObjectOrderLayer()
	{
		if(playEffect) PlayEffect();


		for(int i = 0; i < obAction.Length; i++)
		{
			obAction[i].renderer.sortingOrder = valueAction;
		}

	}


	void Yes()
	{
		Application.Quit();
	}

	void No()
	{
		transform.parent.gameObject.SetActive(false);
	}


	int ninIndex = 1;

	/// <summary>
	/// ninIndex steps by 2 per call: hide 1, show 2, then hide 3, show 4. A third call would index 5
	/// and needs obAction to have at least 6 entries.
	/// </summary>
	void Nin()
	{
		obAction[ninIndex].SetActive(false);

		ninIndex++;

		obAction[ninIndex].GetComponent<UseImageControl>().Show(0);

		Animator animator = obAction[ninIndex].GetComponent<Animator>();
		
		animator.SetInteger("state",0);

		ninIndex++;

		if(ninIndex > 4)
		{
			if(PlayerPrefs.GetInt("Sound") == 0)
			{
				AudioSource source = GetComponent<AudioSource>();
				source.Stop();
			}
		}



	}


	void Cuoi()
	{
		obAction[valueAction].SendMessage("Cuoi",SendMessageOptions.RequireReceiver);
	}


	void CreateObject()
	{
		Instantiate(obAction[valueAction]);
	}






}
