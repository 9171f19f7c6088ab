/*
 * Promo image tied to the LoadAdsApp object. On Awake it deactivates itself when TestConnect
 * reports no connection. Otherwise it fills its sprite from LoadXmlImage, using the first or end
 * sprite and Google Play id depending on isFirst. gotoLink opens the store page for that id and
 * destroys the image, while DestroyXmlImage only destroys it.
 */
using UnityEngine;

public class XmlImage : MonoBehaviour {

	// Use this for initialization
	public SpriteRenderer myXmlImage;

	/// <summary>
	/// True selects mySprite and GooglePlayId; false selects mySpriteEnd and GooglePlayIdEnd.
	/// </summary>
	public bool isFirst;

	TestConnect Testconnect;
	LoadXmlImage loadXmlImage;
	void Awake () {

		if (isFirst)
		{
			loadXmlImage = GameObject.Find ("LoadAdsApp").GetComponent<LoadXmlImage>();

			Testconnect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
			
			// Deactivating does not stop Awake, so the checks below still run when Connected is
			// true.
			if(!Testconnect.InternetConnect() || !Testconnect.Connected)
			{
				this.gameObject.SetActive(false);
			}

			if (Testconnect.Connected) {
				// A null sprite, or an empty or null id, hides the image; showing it needs both
				// the sprite and the id.
				if ((loadXmlImage.mySprite == null)||(loadXmlImage.GooglePlayId == string.Empty)
				    ||(loadXmlImage.GooglePlayId == null)) {
					this.gameObject.SetActive(false);
				} else {							
					myXmlImage.sprite = loadXmlImage.mySprite;
				}
			}

		}
		else {

			loadXmlImage = GameObject.Find ("LoadAdsApp").GetComponent<LoadXmlImage>();
			
			Testconnect = GameObject.Find ("LoadAdsApp").GetComponent<TestConnect>();
			
			if(!Testconnect.InternetConnect() || !Testconnect.Connected)
			{
				this.gameObject.SetActive(false);
			}
			
			if (Testconnect.Connected) {
				if ((loadXmlImage.mySpriteEnd == null)||(loadXmlImage.GooglePlayIdEnd == string.Empty)
				    ||(loadXmlImage.GooglePlayIdEnd == null)) {
					this.gameObject.SetActive(false);
				} else {
					myXmlImage.sprite = loadXmlImage.mySpriteEnd;
				}
			}

		}
		


	}

	/// <summary>
	/// Acts only when the same sprite and id checks as in Awake pass; otherwise it does nothing.
	/// </summary>
	void gotoLink(){
		if(isFirst)
		{
			if((loadXmlImage.mySprite != null)&&(loadXmlImage.GooglePlayId != string.Empty)
			   &&(loadXmlImage.GooglePlayId != null)) {
                Destroy(this.gameObject);
                Application.OpenURL("market://details?id=" + loadXmlImage.GooglePlayId);
			}
        }
		else {
			
			
			if((loadXmlImage.mySpriteEnd != null)&&(loadXmlImage.GooglePlayIdEnd != string.Empty)
			   &&(loadXmlImage.GooglePlayIdEnd != null)) {
                Destroy(this.gameObject);
                Application.OpenURL("market://details?id=" + loadXmlImage.GooglePlayIdEnd);
			}
        }
	}

	void DestroyXmlImage(){
		Destroy(this.gameObject);
	}

	void Start () {

	}

	void Update () {

	}
}
