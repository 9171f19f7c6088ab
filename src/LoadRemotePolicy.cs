/*
 * Downloads two text configurations and hands their values to LoadXmlImage and LoadAdsInApp on the
 * LoadAdsApp object, living on across scene loads. Each response is a list of '|'-separated
 * key=value fields read by position, and only the part after '=' is used. The first request starts
 * at Start; the second starts three seconds later, whether or not the first has finished. A failed
 * request leaves every field at its inspector value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class LoadRemotePolicy : MonoBehaviour
{

    public enum PolicyControl
    {
        Off,
        On
    }

	public enum ParentsControl
    {
        Off,
        On
    }
	
	public  string LinkServer;
	public string LinkServerForEnd;
	
    private string StringData;
	public ParentsControl BtPrivacyShow;
	
	
	
	private bool CountTime = false;
	
	public PolicyControl PolicyShow = PolicyControl.On;
	
	
	
	public int loadTime=5;

	public int showTime=2;
	public int caseToUse=2;
	
	
    void Awake()
    {
		DontDestroyOnLoad(this.gameObject);
    }

    void Start()
    {
        RequestFromServer();
        // delayEndDownload cancels all invokes on its first run, so the repeat fires only once,
        // after 3 s.
        InvokeRepeating("delayEndDownload",3f,3f);
    }

    void delayEndDownload()
    {
        CancelInvoke();
        RequestFromServer2();
        Debug.Log("DOWNLOAD END");
    }

    /////////////////REQUEST END
    public void RequestFromServer2()
    {
        WWW www = new WWW(LinkServerForEnd);
        StartCoroutine(WaitForRequestData2(www));
    }
    IEnumerator WaitForRequestData2(WWW www)
    {
        yield return www;
        // check for errors
        if (www.error == null)
        {
            StringData = www.text;
           
            ParseDataServerEnd(StringData);
        }
    }

    void ParseDataServerEnd(string data)
    {
        // Needs at least four fields: 0 and 1 go to LoadAdsInApp, and the value of field 3, then
        // field 2, goes to LoadXmlImage.
        string[] spData = data.Split('|');
        string[] spDataValue = spData[2].Split('=');
        string[] spLanguage = spData[3].Split('=');
		
// XML
		GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>().ParseDataServerEnd(spLanguage[1],spDataValue[1]);
		
//////////////// ADS
		
		string[] spDataRW = spData[0].Split('=');
		string[] spDataIS = spData[1].Split('=');
		GameObject.Find("LoadAdsApp").GetComponent<LoadAdsInApp>().ParseDataServerEnd(spDataRW[1], spDataIS[1]);

		////////////////////
		
    }
	
    //////////////////// END

	public void RequestFromServer()
    {
        WWW www = new WWW(LinkServer);
        StartCoroutine(WaitForRequestData(www));
    }
    IEnumerator WaitForRequestData(WWW www)
    {
        yield return www;
        // check for errors
        if (www.error == null)
        {
            StringData = www.text;
			
           ParseDataServer(StringData);
        }
    }
    void ParseDataServer(string data)
    {
        // Needs at least nine fields: 0 is the privacy button, 1 the popup, 2 to 4 numbers, 5 and
        // 6 go to LoadAdsInApp, and 8 then 7 go to LoadXmlImage.
        string[] spData = data.Split('|');
        string[] spDataPolicyShow = spData[1].Split('=');
        string[] spDataBtPrivacyShow = spData[0].Split('=');
		string[] spDataShowTime = spData[3].Split('=');
		string[] spLoadTime = spData[4].Split('=');
		string[] spCaseToUse = spData[2].Split('=');
        // int.Parse throws on a non-numeric value, which stops the method before the later fields
        // and both show flags are set.
        caseToUse = int.Parse(spCaseToUse[1]);
		// showTime is read from field [3] and loadTime from field [4].
		showTime = int.Parse(spDataShowTime[1]);
		loadTime = int.Parse(spLoadTime[1]);
		
		
		/////////check 3(XML)images
		string[] spLoadImage = spData[7].Split('=');
		string[] spLoadLanguage = spData[8].Split('=');
		
		GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>().ParseDataServer(spLoadLanguage[1],spLoadImage[1]);

		
		//////////RW ADS
		string[] spDataRW = spData[5].Split('=');
		string[] spDataIS = spData[6].Split('=');
		GameObject.Find("LoadAdsApp").GetComponent<LoadAdsInApp>().ParseDataServer(spDataRW[1], spDataIS[1]);
		////////
		
		/// Check popUpPolicy
        if (spDataPolicyShow[1].Equals("on"))
        {
            PolicyShow = PolicyControl.On;
        }
        else
        {
            PolicyShow = PolicyControl.Off;
        }


        if (spDataBtPrivacyShow[1].Equals("on"))
        {
            BtPrivacyShow = ParentsControl.On;
        }
        else
        {
            BtPrivacyShow = ParentsControl.Off;
        }
		
	}   
    

    
       
	// Update is called once per frame
	void Update ()
	{
	}
}
