/*
 * Remembers, across scene loads, which image id was chosen for each of three tiers at each of six
 * levels, and shows those choices again. SetManN reads the id of the UseImageControl on manN of
 * tang1, tang2 and tang3 into static fields, which outlive the component. ShowManN passes the same
 * three ids back to UseSubGameobject.ShowManN. Update replays every finished level once, on its
 * first frame.
 */
using UnityEngine;

public class BanhStatus : MonoBehaviour
{

    public GameObject tang1;
    public GameObject tang2;
    public GameObject tang3;
    /// <summary>
    /// These are static so the ids survive scene reloads. The first digit is the level and the
    /// second the tier: 0 for tang1, 1 for tang2, 2 for tang3. A level whose SetMan was never
    /// called still holds 0.
    /// </summary>
    static int man10;
    static int man11;
    static int man12;
    static int man20;
    static int man21;
    static int man22;
    static int man30;
    static int man31;
    static int man32;
    static int man40;
    static int man41;
    static int man42;
    static int man50;
    static int man51;
    static int man52;
    static int man60;
    static int man61;
    static int man62;

    /// <summary>
    /// Levels below Man are replayed: Man 4 calls ShowMan1 to ShowMan3.
    /// </summary>
    public int Man;

    /// <summary>
    /// Set at the end of the first Update, so later frames replay nothing, even if Man is raised
    /// afterwards.
    /// </summary>
    bool check;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
        // Each test is independent, so with Man 7 all six ShowMan methods run in order from level
        // 1.
        if (Man > 1)
        {
            if(!check)
            ShowMan1();
        }

        if(Man > 2)
        {
            if (!check)
            ShowMan2();
        }

        if (Man > 3)
        {
            if (!check)
                ShowMan3();
        }

        if (Man > 4)
        {
            if (!check)
            ShowMan4();
        }

        if (Man > 5)
        {
            if (!check)
            ShowMan5();
        }
        if (Man > 6)
        {
            if (!check)
            ShowMan6();
        }
        check = true;
	}

    /// <summary>
    /// Each tang object needs a UseSubGameobject component for these calls to reach it.
    /// </summary>
    public void ShowMan1()
    {
        tang1.GetComponent<UseSubGameobject>().ShowMan1(man10);
        tang2.GetComponent<UseSubGameobject>().ShowMan1(man11);
        tang3.GetComponent<UseSubGameobject>().ShowMan1(man12);
    }


    public void ShowMan2()
    {
        tang1.GetComponent<UseSubGameobject>().ShowMan2(man20);
        tang2.GetComponent<UseSubGameobject>().ShowMan2(man21);
        tang3.GetComponent<UseSubGameobject>().ShowMan2(man22);
    }

    public void ShowMan3()
    {
        tang1.GetComponent<UseSubGameobject>().ShowMan3(man30);
        tang2.GetComponent<UseSubGameobject>().ShowMan3(man31);
        tang3.GetComponent<UseSubGameobject>().ShowMan3(man32);
    }

    public void ShowMan4()
    {
        tang1.GetComponent<UseSubGameobject>().ShowMan4(man40);
        tang2.GetComponent<UseSubGameobject>().ShowMan4(man41);
        tang3.GetComponent<UseSubGameobject>().ShowMan4(man42);
    }

    public void ShowMan5()
    {
        tang1.GetComponent<UseSubGameobject>().ShowMan5(man50);
        tang2.GetComponent<UseSubGameobject>().ShowMan5(man51);
        tang3.GetComponent<UseSubGameobject>().ShowMan5(man52);
    }

    public void ShowMan6()
    {
        tang1.GetComponent<UseSubGameobject>().ShowMan6(man60);
        tang2.GetComponent<UseSubGameobject>().ShowMan6(man61);
        tang3.GetComponent<UseSubGameobject>().ShowMan6(man62);
    }



    public void SetMan1()
    {
        // Reads the id currently on the man1 child, so call this while the level's choices are
        // still in the scene, before it changes.
        man10 = tang1.GetComponent<UseSubGameobject>().man1.GetComponent<UseImageControl>().id;
        man11 = tang2.GetComponent<UseSubGameobject>().man1.GetComponent<UseImageControl>().id;
        man12 = tang3.GetComponent<UseSubGameobject>().man1.GetComponent<UseImageControl>().id;
        
    }

    public void SetMan2()
    {
        man20 = tang1.GetComponent<UseSubGameobject>().man2.GetComponent<UseImageControl>().id;
        man21 = tang2.GetComponent<UseSubGameobject>().man2.GetComponent<UseImageControl>().id;
        man22 = tang3.GetComponent<UseSubGameobject>().man2.GetComponent<UseImageControl>().id;
    }

    public void SetMan3()
    {
        man30 = tang1.GetComponent<UseSubGameobject>().man3.GetComponent<UseImageControl>().id;
        man31 = tang2.GetComponent<UseSubGameobject>().man3.GetComponent<UseImageControl>().id;
        man32 = tang3.GetComponent<UseSubGameobject>().man3.GetComponent<UseImageControl>().id;
    }

    public void SetMan4()
    {
        man40 = tang1.GetComponent<UseSubGameobject>().man4.GetComponent<UseImageControl>().id;
        man41 = tang2.GetComponent<UseSubGameobject>().man4.GetComponent<UseImageControl>().id;
        man42 = tang3.GetComponent<UseSubGameobject>().man4.GetComponent<UseImageControl>().id;
    }

    public void SetMan5()
    {
        man50 = tang1.GetComponent<UseSubGameobject>().man5.GetComponent<UseImageControl>().id;
        man51 = tang2.GetComponent<UseSubGameobject>().man5.GetComponent<UseImageControl>().id;
        man52 = tang3.GetComponent<UseSubGameobject>().man5.GetComponent<UseImageControl>().id;
    }

    public void SetMan6()
    {
        man60 = tang1.GetComponent<UseSubGameobject>().man6.GetComponent<UseImageControl>().id;
        man61 = tang2.GetComponent<UseSubGameobject>().man6.GetComponent<UseImageControl>().id;
        man62 = tang3.GetComponent<UseSubGameobject>().man6.GetComponent<UseImageControl>().id;
    }
}
