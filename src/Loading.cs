/*
 * Runs the loading screen between levels. It hides the banner, takes loadTime, showTime and
 * caseToUse from LoadRemotePolicy on LoadAdsApp, and animates ImageLoad. It may show an
 * interstitial while fewer than four have been shown, then loads the scene named Man plus the
 * Scene preference. caseToUse picks the flow, and a value other than 1, 2 or 3 starts none of
 * them.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
    GameObject canvasPause;

    int loadTime = 5;

    int showTime = 2;

    int caseToUse = 2;

    /// <summary>
    /// Starts at -1 so the first doLoadingCount tick brings it to 0.
    /// </summary>
    int timeSpend = -1;

    void Start() {
        MyAdsManager.HideBanner();
        
        loadTime = GameObject.Find("LoadAdsApp").GetComponent<LoadRemotePolicy>().loadTime;
        showTime = GameObject.Find("LoadAdsApp").GetComponent<LoadRemotePolicy>().showTime;
        caseToUse = GameObject.Find("LoadAdsApp").GetComponent<LoadRemotePolicy>().caseToUse;

        GameObject.Find("ImageLoad").GetComponent<Animator>().enabled = false;
        switch (caseToUse) {
            case 1:
                timeSpend = 0;
                docase1();
                break;
            case 2:
                timeSpend = -1;
                docase2();
                break;

            case 3:
                timeSpend = -1;
                docase3();
                break;
        }
    }

    void loadingCase() {
        timeSpend++;

        Debug.Log("timer " + timeSpend);

        if (timeSpend >= loadTime) {
            CancelInvoke();
            Next();
        }
    }
    public void startCaseone() {
        canvasPause.SetActive(true);

        // Scales the loader animation speed to loadTime; for example, loadTime 5 gives a speed of
        // 0.4.
        float animationShow = 2.0f / loadTime;

        Debug.Log("animationShow " + animationShow);
        GameObject.Find("ImageLoad").GetComponent<Animator>().speed = animationShow;
        GameObject.Find("ImageLoad").GetComponent<Animator>().enabled = true;


        // Ticks after one second and then every second; with timeSpend starting at 0 and loadTime
        // 5, Next runs about five seconds later.
        InvokeRepeating("loadingCase", 1f, 1f);
    }

    void docase1() {
        canvasPause = GameObject.Find("Canvas");
        canvasPause.SetActive(false);

        if (MyAdsManager.GetNumAdsShow() < 4) {
            Debug.Log("MyAdsManager.interstitial.IsLoaded()  " + MyAdsManager.interstitial.IsLoaded());
            if (MyAdsManager.interstitial.IsLoaded()) {
                // The ad is shown now, and the countdown starts half a second later.
                Invoke("startCaseone", 0.5f);
                MyAdsManager.ShowInterStitial();
            }
            else {
                startCaseone();
            }
        }
        else {
            startCaseone();
        }
    }

    void docase2() {
        float animationShow = 2.0f / loadTime;

        GameObject.Find("ImageLoad").GetComponent<Animator>().speed = animationShow;
        GameObject.Find("ImageLoad").GetComponent<Animator>().enabled = true;
        // The first tick runs at once, moving timeSpend from -1 to 0.
        doLoadingCount();

        if (loadTime == 0) {
            if (MyAdsManager.GetNumAdsShow() < 4) {

                if (MyAdsManager.interstitial.IsLoaded()) {
                    CancelInvoke();
                    MyAdsManager.ShowInterStitial();
                }
                else {
                    Next();
                }
            }
            else {
                Next();
            }
        }
        else {
            // For example, with loadTime 5 and showTime 2, an ad is tried on each tick from the
            // second one until an ad shows or the fifth tick loads the scene.
            InvokeRepeating("doLoadingCount", 1f, 1f);

        }
    }

    void docase3() {
        GameObject.Find("Canvas").SetActive(false);
        if (MyAdsManager.GetNumAdsShow() < 4) {
            if (MyAdsManager.interstitial.IsLoaded()) {
                MyAdsManager.ShowInterStitial();
            }
        }
        Next();
    }

    /// <summary>
    /// Cancels the countdown and starts the scene load before showing the ad, so no later tick
    /// calls Next again.
    /// </summary>
    void ShowInterStitial() {
        if (MyAdsManager.GetNumAdsShow() < 4 && MyAdsManager.interstitial.IsLoaded()) {
            CancelInvoke();
            Next();
            MyAdsManager.ShowInterStitial();
        }
    }

    void Update() {
    }

    void doLoadingCount() {
        timeSpend++;

        if (timeSpend >= loadTime) {
            Debug.Log("Done Loading");
            CancelInvoke();
            Next();
            return;
        }

        if (timeSpend >= showTime) {
            ShowInterStitial();
        }
    }

    public void Next() {
        // For example, Scene 3 loads Man3, and an unset Scene loads Man1.
        Application.LoadLevel("Man" + PlayerPrefs.GetInt("Scene", 1));
    }

    void OnDestroy() {
    }


}
