using UnityEngine;

using GoogleMobileAds.Api;
using ChartboostSDK;



/// <summary>
/// This is a plain class, not a component. One static instance, created on first access, keeps the
/// ad IDs and rotation flags across scene loads.
/// </summary>
public class AdsHandler
{
	static AdsHandler instance;
	public int  	ShowAdCounter;
	public bool		FirstTimeFlag;

	//Integrate Ads ID
	public string 	lcAdmobBanner ;
	public string 	lcAdmobIntstl ;
	public string 	lcCbAppId ;
	public string 	lcCbAppSig ;
	public string	lcLbAlert;
	public string	lcLbIntstl;
	public string 	lcFlurry;
	public string 	lcHeyzapPubId;
	public GoogleAnalyticsV3 lcGoogleAnalytics;

	public bool FirstSceneAdsShuffle;
	public bool FirstSceneAdsFlag;
	public bool LastSceneAdsShuffle;
	public bool LastSceneAdsFlag;
	public bool AdmobAdsFlag = true;
	public bool HeyzapAdsFlag;

	private BannerView banner;
    public 	InterstitialAd interstitial;

    public AndroidJavaClass adTest;
	public AndroidJavaObject _adTestObj;
	public AndroidJavaObject androidNative;

	private AdsHandler()
	{}
	
	/// <summary>
	/// Gets the instance.
	/// </summary>
	public static AdsHandler Instance
	{
		get
		{			
			if (instance == null)
			{				
				instance = new AdsHandler();				
			}			
			return instance;			
		}
	}

	void Start()
	{
	}

	void Update()
	{
	}

	/*	
	 * Name 		:	InitializeAds
	 * Params		:	None
	 * Description	:	Initializing All Ads.
	 */
	public void InitializeAds()
	{
		// Ad networks are set up only while the stored "remove_ads" value is true, and a missing
		// key counts as true. The native bridge and analytics start either way.
		if(PlayerPrefsX.GetBool("remove_ads",true))
		{
			if(!lcHeyzapPubId.Equals(null))
				InitialzieHeyzap();

			InitializeChartboost();

			if(!lcAdmobBanner.Equals(null))
			   InitializeAdmobBanner();
			
			if(!lcAdmobIntstl.Equals(null))
			   InitializeAdmobInterstitial();
		}
		loadAndroidNative();
		StartGoogleAnalyticSession();
	}
	private void InitialzieHeyzap()
	{
		HeyzapAds.start (lcHeyzapPubId,HeyzapAds.FLAG_NO_OPTIONS);
	}
	public void ShowHeyzApp()
	{
		HZInterstitialAd.show("default");  
	}
	

	private void InitializeChartboost()
	{
		Chartboost.cacheInterstitial(CBLocation.Default);
	}

	public void ShowChartboost()
	{
		Chartboost.showInterstitial(CBLocation.Default);	
	}

	 /*	
	 * Name 		:	InitializeAdmobBanner
	 * Params		:	None
	 * Description	:	Admob Banner
	 */
	public void InitializeAdmobBanner()
	{
		// The banner is loaded and then hidden at once, and VisibleAdmob shows it. VisibleAdmob
		// and HideAdmob need this to have run first.
		banner = new BannerView(lcAdmobBanner, AdSize.Banner, AdPosition.Bottom);
	AdRequest request = createAdRequest();
        banner.LoadAd(request);
        banner.Hide();
	}
	/// <summary>
	/// Each call destroys the current interstitial, replaces it with a new one and starts a fresh load.
	/// </summary>
	public void InitializeAdmobInterstitial()
	{
		if(interstitial != null)
			interstitial.Destroy();
		interstitial = new InterstitialAd(lcAdmobIntstl);
        AdRequest request = createAdRequest();
        interstitial.LoadAd(request);

	}
	public void ShowAdmobInterstitial()
	{
		interstitial.Show();
	}
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder().Build();
	}
	public void VisibleAdmob()
	{
		banner.Show();
	}
	public void HideAdmob()
	{
		banner.Hide();
	}

	/*	
	 * Name 		:	ShowLeadboltAlert
	 * Param		:	None
	 * Description	:	Leadbolt Ads Show
	 */
	public void ShowLeadboltAlert()
	{
		// Reloads the bridge, so androidNative is set even if InitializeAds never ran.
		loadAndroidNative ();
		androidNative.Call("showAlert",lcLbAlert);
		 
	}
	public void ShowLeadboltInterstitial()
	{
		loadAndroidNative ();
		androidNative.Call("showLeadBoltInterstitial",lcLbIntstl);
		
	}
	/*
	 * Name 		:	CheckInstalledApp
	 * Param		:	AppPackage
	 * Description	:	check particular app is installed or not
	 */
	 public void CheckInstalledApp(string AppPackage)
	{
		loadAndroidNative ();
		 androidNative.Call("CheckInstalledApp",AppPackage);
	}
	/// <summary>
	/// The bridge is rebuilt on every call. androidNative is read from the static _instance field
	/// after instance() is called, not taken from that call's result.
	/// </summary>
	public void loadAndroidNative()
	{
		Debug.Log ("LOAD ECLIPSE JAR FILE");
		adTest = new AndroidJavaClass("com.plum.androidlib.AdsClass");  
		_adTestObj = adTest.CallStatic<AndroidJavaObject>("instance");
		androidNative = adTest.GetStatic<AndroidJavaObject>("_instance");
	}
	/*	
	 * Name 		:	StartGoogleAnalyticSession
	 * Param		:	None
	 * Description	:	Start Google Analytic Session
	 */
	public void StartGoogleAnalyticSession()
	{
		// Needs lcGoogleAnalytics, which AdsController sets just before calling InitializeAds.
		lcGoogleAnalytics.StartSession();
	}
	/*	
	 * Name 		:	EndGoogleAnalyticSession
	 * Param		:	None
	 * Description	:	end Google Analytic Session
	 */
	public void EndGoogleAnalyticSession()
	{
		lcGoogleAnalytics.Dispose();
	}
	/*	
	 * Name 		:	LogScreenGoogleAnalytic
	 * Param		:	screenName
	 * Description	:	Google Analytic Set Screen
	 */
	public void LogScreenGoogleAnalytic(string screenName)
	{
		// Logs the screen and also sets it on the tracker, so later hits carry the same screen
		// name.
		lcGoogleAnalytics.LogScreen(screenName);
		lcGoogleAnalytics.SetOnTracker(Fields.SCREEN_NAME,screenName);
	}
	/*	
	 * Name 		:	LogEventGoogleAnalytic
	 * Param		:	eventName
	 * Description	:	Google Analytic Log Event
	 */
	public void LogEventGoogleAnalytic(string eventName)
	{
		// Every event goes under the category "ButtonTap", with the given name as the action.
		lcGoogleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("ButtonTap").SetEventAction(eventName));
	}
	
	/*	
	 * Name 		:	LoadPlumMoreFun
	 * Param		:	None
	 * Description	:	Load More Apps
	 */
	public void LoadPlumMoreFun()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
	}

	/*	
	 * Name 		:	LoadZalvozoMoreFun
	 * Param		:	None
	 * Description	:	Load More Apps
	 */
	public void LoadZalvozoMoreFun()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Publisher");
	}
}
