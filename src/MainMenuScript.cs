/*
 * Runs the main menu. On start it bounces the menu buttons into place, decides whether to slide in
 * the rating dialog and whether to show or preload an ad, and logs the screen. The button handlers
 * load other scenes or start the remove-ads purchase. The result of that purchase comes back
 * through billing events, which are subscribed in OnEnable and released in OnDisable. The Android
 * back key raises a native exit prompt that names exitGame as its callback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MainMenuScript : MonoBehaviour
{
 
	void Start ()
    {
        GameManager.Instance.i_SceneNo = 1;
		delay = 20;
	    // BtnPlay is cached because ButtonEffect uses it again. The other buttons are looked up by
	    // name each time, so renaming any of them in the scene makes these lookups return null.
	    BtnPlay = GameObject.Find("BtnPlay");
        GameManager.Instance.backFromStore = false;
        // Only the Play button's tween has an oncomplete, so ButtonEffect runs once, after this
        // bounce ends, and starts the zoom pulse on all four buttons. iTween calls it by name on
        // this gameObject, so that method name must stay as it is.
        iTween.RotateTo(BtnPlay, iTween.Hash("x", 0, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "ButtonEffect", "oncompletetarget", gameObject));
        iTween.RotateTo(GameObject.Find("BtnFun"), iTween.Hash("x", 0, "easeType", iTween.EaseType.easeOutBounce));
        iTween.RotateTo(GameObject.Find("BtnRemoveAds"), iTween.Hash("x", 0, "easeType", iTween.EaseType.easeOutBounce));        
        iTween.RotateTo(GameObject.Find("BtnStore"), iTween.Hash("x", 0, "easeType", iTween.EaseType.easeOutBounce));
        // Splash increments this counter once per launch, so across values 1, 2, 3, 4 the dialog
        // is queued only at 3, then again at 6, 9 and so on. A stored or missing value of 0 also
        // passes.
        if (PlayerPrefs.GetInt("ratingDialog", 0) % 3 == 0)
        {
            StartCoroutine(ShowRateUsDialog());
        }
        // The ad flow runs when the remove_ads flag is true and also when it was never saved,
        // because the default passed here is true.
        if (PlayerPrefsX.GetBool("remove_ads", true))
        {
            // bfioFlag flips on every menu visit, so visits alternate. With the flag false, an ad
            // is requested and the flag becomes true; on the next visit the ad is shown and the
            // flag returns to false.
            if (GameManager.Instance.bfioFlag)
            {
                GameManager.Instance.bfioFlag = !GameManager.Instance.bfioFlag;
                GameManager.Instance.unityBFIO.showAD();

            }
            else
            {
                GameManager.Instance.bfioFlag = !GameManager.Instance.bfioFlag;
                GameManager.Instance.unityBFIO.requestAD("YOUR_BFIO_APP_ID", "YOUR_BFIO_SECRET");
          
            }
        }
		AdsHandler.Instance.LogScreenGoogleAnalytic("Main Menu Scene");  
	}
	
    /// <summary>
    /// Does nothing once onceLaterPressed has been set by the dialog's destroyDialog. Otherwise it
    /// waits one second and then slides the dialog to its on-screen position over one second.
    /// </summary>
    public IEnumerator ShowRateUsDialog()
    {
        
        if (!GameManager.Instance.onceLaterPressed)
        {
            yield return new WaitForSeconds(1);
            iTween.MoveTo(GameObject.Find("RatingDialog"), iTween.Hash("position", new Vector3(-0.1140528f, -0.2920271f, 0.0f), "easeType", iTween.EaseType.easeOutBounce, "time", 1f, "oncompletetarget", gameObject));
        }

    }
	
	/// <summary>
	/// Only starts the purchase. The unlock happens later in purchaseSucceededEvent, when billing
	/// reports success for this same product id.
	/// </summary>
	public void BtnRemoveAdsPressed()
	{
		GoogleIAB.purchaseProduct("icm_remove_ads");
		AdsHandler.Instance.LogEventGoogleAnalytic("Remove Ads");
	}
	
    private void ButtonEffect()
    {
        Utils.ZoomInOutModifier(BtnPlay, 0.5f, 1.1f, 1.1f, 1.1f);
        Utils.ZoomInOutModifier(GameObject.Find("BtnFun"), 0.5f, 1.1f, 1.1f, 1.1f);
        Utils.ZoomInOutModifier(GameObject.Find("BtnRemoveAds"), 0.5f, 1.1f, 1.1f, 1.1f);
        Utils.ZoomInOutModifier(GameObject.Find("BtnStore"), 0.5f, 1.1f, 1.1f, 1.1f);
    }
    /// <summary>
    /// LoadLevel with a number uses the build index, so reordering scenes in the build settings
    /// changes what this button and BtnStorePressed open.
    /// </summary>
    private void BtnPlayPressed()
    {

       Application.LoadLevel(2);
    }
	
	private void BtnFunPressed()
	{
		AdsHandler.Instance.LoadZalvozoMoreFun();
		AdsHandler.Instance.LogEventGoogleAnalytic("More Fun");
	}
	
    private void BtnStorePressed()
    {
        Application.LoadLevel(10);
    }
	private GameObject BtnPlay;
    private GameObject BoatObject;
    private bool isGamePaused;
    private float delay;
    private float delayTime;


	void Update ()
    {
        delayTime = Time.time;
        if (Application.platform == RuntimePlatform.Android)
        {
            // Escape does something only on Android. The native alert receives the method name
            // exitGame and the object name MenuMainObject, so that scene object and the method
            // below must keep those names.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                AdsHandler.Instance.loadAndroidNative();
                AdsHandler.Instance.androidNative.Call("showAlert", "exitGame", "MenuMainObject", "Are you sure you want to exit ?");
            }
        }
    }

    public void ResetBoatPosition()
    {
        BoatObject.transform.position = new Vector3(-3.011324f, 0.6760116f, 0);
    }

    /// <summary>
    /// The message argument is not read; the app quits at once.
    /// </summary>
    public void exitGame( string message)
    {
        Debug.Log("inside the exitGame");
 		Application.Quit();
    }
	
	
	//------------------GoogleIAB ------------------------//
	
	void OnEnable()
	{
		// Billing is initialised and nine handlers are added on every enable. OnDisable removes
		// the same nine, so repeated enable and disable cycles do not stack handlers on these
		// static events.
		Debug.Log("OnEnable called..!");
		GoogleIAB.init("YOUR_GOOGLE_PLAY_PUBLIC_KEY");
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}
	void OnDisable()
	{
		Debug.Log("OnDisable called..!");
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}
	
	void billingSupportedEvent()
	{
		Debug.Log("**** billingSupportedEvent******");
	}

	void billingNotSupportedEvent(string error)
	{
		Debug.Log("**** billingNotSupportedEvent**** " + error);
	}
	
	/// <summary>
	/// One consume call for the same fixed product id is sent per SKU returned, so two SKUs mean
	/// two identical consume requests. After that, any owned purchase matching the remove-ads id
	/// re-applies the unlock each time this event fires.
	/// </summary>
	void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		Debug.Log(string.Format("**** queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
		for (int i = 0; i < skus.Count; i++) {
			Debug.Log("Sku name-->"+skus[i].productId);
			GoogleIAB.consumeProduct("android.test.purchased");
		}
		for (int i = 0; i < purchases.Count; i++) {
			if(purchases[i].productId.Equals("icm_remove_ads"))
			{
				Utils.unlockRemoveAds();
			}
		}
	}

	void queryInventoryFailedEvent(string error)
	{
		Debug.Log("**** queryInventoryFailedEvent: " + error);
	}
	void purchaseCompleteAwaitingVerificationEvent(string purchaseData, string signature)
	{
		Debug.Log("**** purchaseCompleteAwaitingVerificationEvent. purchaseData: " + purchaseData + ", signature: " + signature);
	}
	/// <summary>
	/// Only the remove-ads product triggers an unlock; any other successful purchase is ignored
	/// here.
	/// </summary>
	void purchaseSucceededEvent(GooglePurchase purchase)
	{
		if(purchase.productId.Equals("icm_remove_ads"))
		{
			Utils.unlockRemoveAds();
		}
	}

	void purchaseFailedEvent(string error)
	{
		Debug.Log("**** purchaseFailedEvent: " + error);
	}

	void consumePurchaseSucceededEvent(GooglePurchase purchase)
	{
		Debug.Log("**** consumePurchaseSucceededEvent: " + purchase);
	}

	void consumePurchaseFailedEvent(string error)
	{
		Debug.Log("**** consumePurchaseFailedEvent: " + error);
	}
}
