/*
 * Lets the fixed clock run with wait commands and relaunches the same install with Launch, which
 * keeps the stored preferences, so launch counters and unlock values carry from one launch to the
 * next. Checks then read positions, stored keys and printed log lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Splash, first-launch defaults, the menu and the rating prompt.</summary>
public class LaunchTests : GameTest
{
	[Fact]
	public void Splash_AnimatesCountsTheLaunchSetsUpAdsAndAnalyticsOnceAndOpensTheMenu()
	{
		Run("wait 1");
		Assert.InRange(At("Truck").x, -3f, -0.5f);
		// ratingDialog counts launches and reads 1 after the first splash.
		Assert.Equal(1, PlayerPrefs.GetInt("ratingDialog"));
		Run("wait 2.5");
		Assert.Equal(1, Scene);
		// Reopening the splash within the same launch must not start analytics or ad caching
		// again, so each is printed once.
		Open(0);
		Run("wait 3.5");
		Assert.Equal(1, Scene);
		Assert.Equal(1, CountPrinted("[analytics] StartSession"));
		Assert.Equal(1, CountPrinted("[chartboost] cacheInterstitial"));
	}

	[Fact]
	public void FirstLaunch_StoresUnlockDefaults_AndASecondLaunchLeavesAChangedValueAlone()
	{
		Run("wait 0.1");
		Assert.False(Locked("FLAVOR_9_LOCKED"));
		Assert.True(Locked("FLAVOR_10_LOCKED"));
		Assert.False(Locked("CANDY_1_LOCKED"));
		Assert.True(Locked("TOPPING_15_LOCKED"));
		Assert.True(Locked("remove_ads"));

		// unlockFlavor changes flavour 10 from its default, and the relaunch must keep that change
		// instead of storing the default again.
		Utils.unlockFlavor();
		Launch();
		Run("wait 0.1");
		Assert.False(Locked("FLAVOR_10_LOCKED"));
		Assert.True(Locked("SIDEORDER_10_LOCKED"));
	}

	[Fact]
	public void Menu_ButtonsSwingInAndPulse_MoreFunAndStore_BackKeyAsksBeforeExiting()
	{
		while (Scene != 1) Engine.Frame();
		Run("wait 0.2");
		// Mid swing, BtnPlay's x rotation lies between 1 and 89 degrees, and 1.5 s later it has
		// settled at 0.
		Assert.InRange(Find("BtnPlay").transform.eulerAngles.x, 1f, 89f);
		Run("wait 1.5");
		Assert.Equal(0f, Find("BtnPlay").transform.eulerAngles.x);
		float scale = Find("BtnStore").transform.localScale.x;
		Run("wait 0.1");
		// BtnStore keeps pulsing, so its scale changes within 0.1 s.
		Assert.NotEqual(scale, Find("BtnStore").transform.localScale.x);

		Run("tap BtnFun");
		Assert.True(Printed("[url] https://play.google.com/store/apps/developer?id="));
		Run("tap BtnStore");
		Assert.Equal(10, Scene);
		Run("tap StoreBack", "key escape");
		Assert.Equal(1, Scene);
		// Escape on the menu shows one native alert whose callback is exitGame on MenuMainObject,
		// and the send plays that callback.
		Assert.Equal(1, CountPrinted("[native] showAlert(exitGame, MenuMainObject, "));
		Run("send MenuMainObject exitGame");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void RatingPrompt_ShowsOnEveryThirdLaunch_RateFeedbackAndLater()
	{
		Run("wait 6");
		Launch();
		Run("wait 6");
		// On the second launch the dialog stays parked at x = -6; on the third it slides in near
		// 0.
		Assert.Equal(-6f, At("RatingDialog").x);
		Launch();
		Run("wait 6");
		Assert.InRange(At("RatingDialog").x, -0.2f, 0f);

		Run("tap BtnRate", "wait 0.6");
		Assert.True(Printed("[url] https://play.google.com/store/apps/details?id="));
		Assert.True(PlayerPrefs.HasKey("RatingDate"));
		// Rating stores RatingDate and slides the dialog back out to -6 within 0.6 s.
		Assert.Equal(-6f, At("RatingDialog").x, 3);

		// Each store round trip reloads the menu, and after 2.5 s the dialog is in place for the
		// next button.
		Run("tap BtnStore", "tap StoreBack", "wait 2.5", "tap BtnFeedback");
		Assert.True(Printed("[url] mailto:"));
		Run("tap BtnStore", "tap StoreBack", "wait 2.5", "tap BtnLater");
		// Later removes the dialog at once, and on the next menu load it is back but parked at -6.
		Assert.False(Shown("RatingDialog"));
		Run("tap BtnStore", "tap StoreBack", "wait 2.5");
		Assert.Equal(-6f, At("RatingDialog").x);
	}
}
