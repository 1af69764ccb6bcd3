// Stand-ins for the ad networks: AdMob (GoogleMobileAds.Api), Chartboost (ChartboostSDK), Heyzap and
// BFIO. Plain: no ad is fetched or shown; each call is printed as one line.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdSize { Banner }
	public enum AdPosition { Bottom }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		/// <summary>
		/// The banner keeps no state here, so Show and Hide only print, whereas AdMob's BannerView
		/// shows and hides a native ad view.
		/// </summary>
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { Engine.Print("[admob] banner " + adUnitId + " " + adSize + " " + position); }
		public void LoadAd(AdRequest request) { Engine.Print("[admob] banner LoadAd"); }
		public void Show() { Engine.Print("[admob] banner Show"); }
		public void Hide() { Engine.Print("[admob] banner Hide"); }
	}

	public class InterstitialAd
	{
		public InterstitialAd(string adUnitId) { Engine.Print("[admob] interstitial " + adUnitId); }
		public void LoadAd(AdRequest request) { Engine.Print("[admob] interstitial LoadAd"); }
		public void Show() { Engine.Print("[admob] interstitial Show"); }
		public void Destroy() { Engine.Print("[admob] interstitial Destroy"); }
	}
}

namespace ChartboostSDK
{
	public enum CBLocation { Default }

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location) { Engine.Print("[chartboost] cacheInterstitial " + location); }
		public static void showInterstitial(CBLocation location) { Engine.Print("[chartboost] showInterstitial " + location); }
	}
}

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;
	public static void start(string publisherId, int options) { Engine.Print("[heyzap] start " + publisherId); }
}

public static class HZInterstitialAd
{
	public static void show(string tag) { Engine.Print("[heyzap] show " + tag); }
}

public class UnityBFIO
{
	public static UnityBFIO getInstance(string appId, string secret, object listener)
	{
		Engine.Print("[bfio] getInstance " + appId);
		return new UnityBFIO();
	}

	public void requestAD(string appId, string secret) { Engine.Print("[bfio] requestAD " + appId); }
	public void showAD() { Engine.Print("[bfio] showAD"); }
}
