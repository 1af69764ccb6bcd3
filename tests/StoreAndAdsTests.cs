/*
 * Covers the store, in-app purchases through `GoogleIABManager`, the remove-ads purchase, the
 * `AdsController` rotations, analytics lines and cross-promotion. Every assertion reads
 * `Engine.Log`, whose lines carry prefixes such as `[billing]`, `[admob]` or `[native]`. `Calls`
 * and `Checked` slice that log into per-call text and checked package names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The store, billing, ads, analytics and cross-promotion.</summary>
public class StoreAndAdsTests : GameTest
{
	[Fact]
	public void Store_ListsProducts_ATapBuysUnpaid_APaidPurchaseUnlocksOnlyItsCategory_CrossReturns()
	{
		ToMenu();
		Run("tap BtnStore", "wait 0.1");
		Assert.True(Printed("[audio] StoreSound Play"));
		Assert.Equal(6, Engine.ActiveObjects().Count(o => o.name.StartsWith("Store_Item")));
		// A tap starts a purchase that fails as unpaid, so candy stays locked. A completed
		// purchase then unlocks candy only, and the other four categories stay locked.
		Run("tap Store_Item2", "wait 0.1");
		Assert.True(Printed("[billing] purchaseProduct icm_unlock_candy"));
		Assert.True(Printed("purchaseFailedEvent: unpaid"));
		Assert.True(Locked("CANDY_10_LOCKED"));
		GoogleIABManager.CompletePurchaseForTest("icm_unlock_candy");
		Assert.False(Locked("CANDY_15_LOCKED"));
		Assert.True(Locked("FLAVOR_10_LOCKED") && Locked("TOPPING_10_LOCKED") && Locked("ADDON_10_LOCKED") && Locked("SIDEORDER_10_LOCKED"));
		Run("tap StoreCross");
		Assert.Equal(1, Scene);
	}

	[Fact]
	public void Store_EachItemBuysItsOwnProduct()
	{
		ToMenu();
		Run("tap BtnStore", "wait 0.1");
		// Items 1 to 6 map in order to all, candy, addon, sideorder, topping and flavor.
		for (int i = 1; i <= 6; i++) Run("tap Store_Item" + i);
		Assert.Equal(new[] { "all", "candy", "addon", "sideorder", "topping", "flavor" }.Select(p => "[billing] purchaseProduct icm_unlock_" + p),
			Engine.Log.Where(line => line.StartsWith("[billing] purchaseProduct")));
	}

	[Fact]
	public void RemoveAds_IsBoughtFromTheMenu_OncePaidTheGameMakesNoAdCalls()
	{
		ToMenu();
		Run("tap BtnRemoveAds", "wait 0.1");
		Assert.True(Printed("[billing] purchaseProduct icm_remove_ads"));
		Assert.True(Locked("remove_ads"));
		// After the paid purchase the game is relaunched and played to the end and home. Not one
		// ad, alert or ad request line may appear.
		GoogleIABManager.CompletePurchaseForTest("icm_remove_ads");
		Assert.False(Locked("remove_ads"));

		Launch();
		ToFinal();
		Run("tap BtnHome");
		Assert.Equal(1, Scene);
		Assert.DoesNotContain(Engine.Log, line => line.StartsWith("[admob]") || line.StartsWith("[chartboost]") || line.StartsWith("[heyzap]")
			|| line.StartsWith("[bfio] requestAD") || line.StartsWith("[bfio] showAD") || line.Contains("showAlert()"));
	}

	[Fact]
	public void AdRotation_AdsControllerCycles_AndTheScreenAndEventLogging()
	{
		ToMenu();
		Assert.True(Printed("[analytics] screen Main Menu Scene"));
		Run("tap BtnFun");
		Assert.True(Printed("[analytics] event ButtonTap/More Fun"));

		// Each entry is what one successive call printed; an empty string means that call showed
		// no ad, which reveals the rotation.
		Assert.Equal(new[] { "", "[native] showLeadBoltInterstitial()", "[chartboost] showInterstitial Default", "" },
			Calls(AdsController.showChartboostAndLeadboltManually, 4));
		Assert.Equal(new[] { "", "[heyzap] show default [admob] interstitial Destroy [admob] interstitial LoadAd", "" }, Calls(AdsController.ShowHeyzapManually, 3));
		Assert.Equal(new[] { "[admob] interstitial Show", "[admob] interstitial Destroy [admob] interstitial LoadAd" }, Calls(AdsController.ShowAdmobManullay, 2));
		Assert.Equal(new[] { "", "[admob] interstitial Destroy [admob] interstitial LoadAd [heyzap] show default", "[admob] interstitial Show", "" },
			Calls(AdsController.showAdmobAndHeyzapManually, 4));
	}

	/// <summary>The ad calls each of several calls prints, without the bridge's set-up lines.</summary>
	static IEnumerable<string> Calls(Action call, int times)
	{
		// Lazy: each `call` runs only as `Assert.Equal` enumerates. The log length taken before it
		// isolates that call's new lines, keeping bracketed ones but dropping `AdsClass` set-up
		// lines and the bare interstitial line.
		for (int i = 0; i < times; i++)
		{
			int before = Engine.Log.Count;
			call();
			yield return string.Join(" ", Engine.Log.Skip(before).Where(line => line.StartsWith("[") && !line.Contains("AdsClass") && line != "[admob] interstitial "));
		}
	}

	[Fact]
	public void CrossPromotion_ChecksAnAppThroughTheNativeHelper_ShowsItsPanel_AndOpensItsStorePage()
	{
		ToMenu();
		// One menu visit checks exactly one package. A "no" reply slides `AdFirst` up to about
		// -2.77, and a click opens that package's store page and moves the panel down to -22.
		string package = Checked().Single();
		Run("send Ads AppInstalledTest no", "wait 1.1");
		Assert.Equal(-2.769595f, At("AdFirst").y, 3);
		Run("send Ads AdClicked 1", "wait 1.1");
		Assert.True(Printed("[url] https://play.google.com/store/apps/details?id=" + package));
		Assert.Equal(-22f, At("AdFirst").y, 3);
	}

	[Fact]
	public void CrossPromotion_TheCheckedAppCyclesAcrossMenuVisits_AndChecksStopOnceAllAreInstalled()
	{
		ToMenu();
		// Three more store round trips make four checks over three packages, with the fourth
		// repeating the first.
		for (int i = 0; i < 3; i++) Run("tap BtnStore", "tap StoreBack", "wait 0.1");
		List<string> packages = Checked().ToList();
		Assert.Equal(4, packages.Count);
		Assert.Equal(3, packages.Distinct().Count());
		Assert.Equal(packages[0], packages[3]);
		Engine.Log.Clear();
		// After the log is cleared, three `ShowAd` messages check only the second and third
		// packages, and the last message checks nothing.
		Run("send Ads ShowAd eclipse", "send Ads ShowAd eclipse", "send Ads ShowAd eclipse");
		Assert.Equal(packages.Skip(1).Take(2), Checked());
	}

	static IEnumerable<string> Checked()
	{
		// Strips the prefix and closing bracket from each check line. `ToList` takes a snapshot,
		// so clearing the log later does not change an earlier result.
		const string check = "[native] CheckInstalledApp(";
		return Engine.Log.Where(line => line.StartsWith(check)).Select(line => line.Substring(check.Length).TrimEnd(')')).ToList();
	}
}
