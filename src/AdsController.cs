/*
 * Copies the ad network IDs set in the inspector into the AdsHandler singleton. It also offers
 * static methods that show interstitials from several networks in turn. Start writes the IDs on
 * every scene load but initializes the SDKs and the analytics session only once, guarded by
 * FirstTimeFlag. The static methods keep their rotation state in boolean fields of AdsHandler, so
 * a rotation carries on across scenes and controller instances.
 */
using UnityEngine;


using ChartboostSDK;

public class AdsController : MonoBehaviour
{
	public GoogleAnalyticsV3 GoogleAnalytics;
	
	public string AdmobBanner 		=	string.Empty;
	public string AdmobIntstl 		=	string.Empty;
	public string CbAppId			=	"Assets/Chartboost/Resources/ChartboostSetting";
	public string CbAppSig			=	"Assets/Chartboost/Resources/ChartboostSetting";
	public string LbAlert			=	string.Empty;
	public string LbIntstl			=	string.Empty;
	public string HeyzapPubId		=	string.Empty;

	void Start()
	{
		// This runs on every Start, so the values from the most recently started controller
		// replace earlier ones.
		AdsHandler.Instance.lcAdmobBanner = AdmobBanner;
		AdsHandler.Instance.lcAdmobIntstl = AdmobIntstl;
		AdsHandler.Instance.lcCbAppId 		= CbAppId;
		AdsHandler.Instance.lcCbAppSig 		= CbAppSig;
		AdsHandler.Instance.lcLbAlert 		= LbAlert;
		AdsHandler.Instance.lcLbIntstl 		= LbIntstl;
		AdsHandler.Instance.lcHeyzapPubId 	= HeyzapPubId;

		if(!AdsHandler.Instance.FirstTimeFlag)
		{
			// Assigned before InitializeAds, because InitializeAds ends by starting the analytics
			// session on this object.
			AdsHandler.Instance.lcGoogleAnalytics 	= GoogleAnalytics;
			AdsHandler.Instance.InitializeAds();
			AdsHandler.Instance.FirstTimeFlag = true;
		}
		
	}

	/// <summary>
	/// A three-call cycle from both flags false: call 1 only flips FirstSceneAdsFlag, call 2 shows
	/// Leadbolt, and call 3 shows Chartboost and clears both flags, so call 4 shows nothing again.
	/// </summary>
	public static void showChartboostAndLeadboltManually()
	{
		if(AdsHandler.Instance.FirstSceneAdsFlag)
		{
			if(!AdsHandler.Instance.FirstSceneAdsShuffle)
			{
				AdsHandler.Instance.ShowLeadboltInterstitial();
				AdsHandler.Instance.FirstSceneAdsShuffle = !AdsHandler.Instance.FirstSceneAdsShuffle;
			}
			else
			{
				AdsHandler.Instance.ShowChartboost();
				AdsHandler.Instance.FirstSceneAdsFlag = !AdsHandler.Instance.FirstSceneAdsFlag;
				AdsHandler.Instance.FirstSceneAdsShuffle = !AdsHandler.Instance.FirstSceneAdsShuffle;
			}
		}else
		{
			AdsHandler.Instance.FirstSceneAdsFlag = !AdsHandler.Instance.FirstSceneAdsFlag;
		}
	}

	/// <summary>
	/// Alternates from HeyzapAdsFlag false: odd calls only flip it, and even calls show Heyzap and
	/// start a fresh AdMob interstitial load.
	/// </summary>
	public static void ShowHeyzapManually()
	{
		if(AdsHandler.Instance.HeyzapAdsFlag)
		{
			Debug.Log("SHOW HEYZAP ********");
			AdsHandler.Instance.ShowHeyzApp();
			AdsHandler.Instance.InitializeAdmobInterstitial();
			AdsHandler.Instance.HeyzapAdsFlag = !AdsHandler.Instance.HeyzapAdsFlag;
		}else
		{
			AdsHandler.Instance.HeyzapAdsFlag = !AdsHandler.Instance.HeyzapAdsFlag;
		}
	}

	/// <summary>
	/// AdmobAdsFlag starts true, so call 1 shows the loaded interstitial and call 2 reloads it,
	/// ready for call 3.
	/// </summary>
	public static void ShowAdmobManullay()
	{
		if(AdsHandler.Instance.AdmobAdsFlag)
		{
			Debug.Log("SHOW ADMOB INTERSTITIAL ********");
			AdsHandler.Instance.ShowAdmobInterstitial();
			AdsHandler.Instance.AdmobAdsFlag = !AdsHandler.Instance.AdmobAdsFlag;
		}else
		{
			AdsHandler.Instance.InitializeAdmobInterstitial();
			AdsHandler.Instance.AdmobAdsFlag = !AdsHandler.Instance.AdmobAdsFlag;
		}
	}

	public static void ShowChartboostManually()
	{
		Debug.Log("SHOW CHARTBOOST INTERSTITIAL ********");
		AdsHandler.Instance.ShowChartboost();
	}

	/// <summary>
	/// Follows the same three-call cycle as showChartboostAndLeadboltManually: nothing, then Heyzap
	/// while an AdMob interstitial loads, then that interstitial.
	/// </summary>
	public static void showAdmobAndHeyzapManually()
	{
		if(AdsHandler.Instance.LastSceneAdsFlag)
		{
			if(!AdsHandler.Instance.LastSceneAdsShuffle)
			{
				AdsHandler.Instance.InitializeAdmobInterstitial();
				AdsHandler.Instance.ShowHeyzApp();
				AdsHandler.Instance.LastSceneAdsShuffle = !AdsHandler.Instance.LastSceneAdsShuffle;
			}
			else
			{
				AdsHandler.Instance.ShowAdmobInterstitial();
				AdsHandler.Instance.LastSceneAdsFlag = !AdsHandler.Instance.LastSceneAdsFlag;
				AdsHandler.Instance.LastSceneAdsShuffle = !AdsHandler.Instance.LastSceneAdsShuffle;
			}
		}else
		{
			AdsHandler.Instance.LastSceneAdsFlag = !AdsHandler.Instance.LastSceneAdsFlag;
		}
	}
	public static void showLeadboltAlertManually()
	{
		AdsHandler.Instance.ShowLeadboltAlert();
	}
}
