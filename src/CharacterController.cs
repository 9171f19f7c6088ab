/*
 * Switches a character between crying, laughing and a neutral state by sending itself the method
 * named by curentState at start; the methods can also be called directly.
 */
using UnityEngine;

public class CharacterController : MonoBehaviour
{
    public enum State
    {

        Khoc,
        Cuoi,
        Binhthuong

    };
    public State curentState = State.Binhthuong;

    public AudioSource khoc;
    public AudioSource cuoi;
    public GameObject obCuoi;
    public GameObject[] obKhoc;
	// Use this for initialization
	void Start ()
	{
        gameObject.SendMessage(curentState.ToString(), SendMessageOptions.DontRequireReceiver);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}



    public void Khoc()
    {
        // When Sound is not 0, this method does nothing at all, visuals included.
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            khoc.Play();
            // A non-empty obKhoc needs at least two entries: [0] is toggled, and [1] carries
            // UseImageControl and an Animator.
            if (obKhoc.Length > 0)
            {
                obKhoc[0].SetActive(true);
                obKhoc[1].GetComponent<UseImageControl>().Show(1);
                Animator ani = obKhoc[1].GetComponent<Animator>();
                // The Animator's state integer is 1 here and 0 in Cuoi and Binhthuong.
                ani.SetInteger("state", 1);
            }

            if (cuoi != null)
            {
                cuoi.Stop();
            }
        }
    }

    public void Cuoi()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            cuoi.Play();
            if (obKhoc.Length > 0)
            {
                obKhoc[0].SetActive(false);
                obKhoc[1].GetComponent<UseImageControl>().Show(0);
                Animator ani = obKhoc[1].GetComponent<Animator>();
                ani.SetInteger("state", 0);
            }

            if (khoc != null)
            {
                khoc.Stop();
            }

        }
    }
    /// <summary>
    /// Runs whatever Sound is set to, resetting the animation and stopping both clips.
    /// </summary>
    public void Binhthuong()
    {
        if (obKhoc.Length > 0)
        {
            Animator ani = obKhoc[1].GetComponent<Animator>();
            ani.SetInteger("state", 0);
        }
        if (cuoi != null)
        {
            cuoi.Stop();
        }
        if (khoc != null)
        {
            khoc.Stop();
        }
    }
}
