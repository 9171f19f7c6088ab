/*
 * Shows or hides a privacy button and a policy popup from the flags that LoadRemotePolicy holds on
 * the LoadAdsApp object. Awake sets both once. Update then keeps the button hidden while offline
 * and, when connected, re-syncs it to BtPrivacyShow each frame.
 */
using UnityEngine;

public class RemoteControlPolicy : MonoBehaviour
{

	LoadRemotePolicy RemoteCtrl;
	TestConnect TestConnect; 
	public GameObject BtPrivacy;
    public GameObject PopUpPolicy_destroy;
    public GameObject PopUpPolicy2_dontDestroy;

	void Awake()
	{
		if(GameObject.Find("LoadAdsApp") !=null)
		{
			RemoteCtrl=GameObject.Find("LoadAdsApp").GetComponent<LoadRemotePolicy>();
			TestConnect=GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
		}
		if(RemoteCtrl.BtPrivacyShow==LoadRemotePolicy.ParentsControl.Off)
		{
			BtPrivacy.SetActive(false);
		}
		else
		{
			BtPrivacy.SetActive(true);	
		}
		
		if (RemoteCtrl.PolicyShow == LoadRemotePolicy.PolicyControl.Off) {
			if (PopUpPolicy_destroy != null) {
				PopUpPolicy_destroy.SetActive(false);
			}
		}
		else{
			if (PopUpPolicy_destroy != null) {
				PopUpPolicy_destroy.SetActive(true);
			}	
		}
	}

	void Start()
	{
		
	}

    void ShowPopup()
    {
        PopUpPolicy2_dontDestroy.SetActive(true);
    }

	void Update()
	{
		// Either no internet or a false Connected flag is enough to hide the button.
		if((!TestConnect.InternetConnect() || TestConnect.Connected==false))
		{
			if(BtPrivacy.activeInHierarchy==true)
			{
					BtPrivacy.SetActive(false);
		   }
		}
		// Checked every frame, so a change to BtPrivacyShow after Awake still takes effect once
		// connected.
		if(TestConnect.Connected== true)
		{
			if(RemoteCtrl.BtPrivacyShow==LoadRemotePolicy.ParentsControl.On)
			{
				if(BtPrivacy.activeInHierarchy==false)
				{
					BtPrivacy.SetActive(true);				 	
				}
				
			}
			
			if(RemoteCtrl.BtPrivacyShow==LoadRemotePolicy.ParentsControl.Off)
			{
				if(BtPrivacy.activeInHierarchy==true)
				{
					BtPrivacy.SetActive(false);				 	
				}
				
			}
	  }
	}    
}
