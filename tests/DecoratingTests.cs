/*
 * Drives the decorating and final scenes with the host's typed commands and checks scene numbers,
 * sprite names, positions and printed log lines. Each test first plays through from the splash
 * with GameTest's helpers and then taps pickers, dial items and buttons by object name. Store
 * visits show up as scene 10, the decorating scene as 8 and the final scene as 9.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Decorating and the final scene: eat, capture, share, leave.</summary>
public class DecoratingTests : GameTest
{
	[Fact]
	public void Decorating_PickersWithLocks_NextOnceThreePicked_AddonsDragAndSurviveTheStore_BackByShape()
	{
		ToDecorating(3);
		// Next waits to the right of x = 2.4 until candy, topping and side order are all picked,
		// so it is still out after one or two picks.
		Assert.True(At("Next").x > 2.4f);
		Run("tap BtnCandy", "wait 0.1");
		// A locked dial item carries one child object, and candy 10 is the item checked here.
		Assert.Equal(1, Find("Screen4_Dial_Candy10").transform.childCount);
		// Colour item Clr_4 ends up as the large sprite Screen4_Large_Flavor4, as the sprite
		// checks below show.
		Run("tap Screen4_Dial_Candy2", "tap BtnTopping", "wait 0.1", "tap Screen4_Dial_Clr_4");
		Assert.True(At("Next").x > 2.4f);
		Run("tap BtnSideOrder", "wait 0.1", "tap Screen4_Dial_Side_Decor5");
		Assert.Equal("Screen4_Large_Candy_2", SpriteOf("Candy"));
		Assert.Equal("Screen4_Large_Flavor4", SpriteOf("Topping"));
		Assert.Equal("Screen4_Large_Side_Decor5", SpriteOf("Sideorder"));
		Assert.True(At("Next").x < 2.4f);

		// The first addon is dragged to world (1, 1), and the later check on addons[0] expects
		// that position to hold after the store round trip.
		Run("tap BtnAddon", "wait 0.1", "tap Screen4_Dial_Topping2", "drag Addons 1 1");
		// Topping 12 is locked, so tapping it opens the store instead of adding a second addon.
		Run("tap BtnAddon", "wait 0.1", "tap Screen4_Dial_Topping12");
		Assert.Equal(10, Scene);
		Assert.False(Shown("Addons"));
		// Coming back from the store restores decorating with its picks, and Topping3 then becomes
		// the second addon.
		Run("tap StoreBack", "wait 0.1", "tap BtnAddon", "wait 0.1", "tap Screen4_Dial_Topping3");
		Assert.Equal(8, Scene);
		Assert.True(At("Next").x < 2.4f);
		List<GameObject> addons = GameManager.Instance.addonList;
		Assert.Equal(2, addons.Count);
		Assert.Equal(new Vector3(1f, 1f, 0f), addons[0].transform.position);
		// Exactly one tk2dSprite, so the restored addon was not given a second sprite.
		Assert.Single(addons[0].GetComponents<tk2dSprite>());
		Assert.Equal("Screen4_Large_Topping3", addons[1].GetComponent<tk2dSprite>().CurrentSprite.name);

		// Back from a scooping shape leads to scene 7, and the addons do not follow into it.
		Run("tap Back");
		Assert.Equal(7, Scene);
		Assert.False(Shown("Addons"));
	}

	[Fact]
	public void Decorating_BackKeyGoesBackTheWayThePlayerCame()
	{
		ToDecorating(1);
		// Shape 1 went through the pouring path, so escape leads to scene 6, not to 7 as Back does
		// after shape 3.
		Run("key escape");
		Assert.Equal(6, Scene);
	}

	[Fact]
	public void Decorating_ALockedItemOfEachPickerOpensTheStore_AndTheBackKeyReturns()
	{
		ToDecorating(3);
		// There is one locked item per picker: candy 10, colour 11, side order 12 and topping 15.
		foreach (string[] pick in new[] { new[] { "BtnCandy", "Screen4_Dial_Candy10" }, new[] { "BtnTopping", "Screen4_Dial_Clr_11" },
			new[] { "BtnSideOrder", "Screen4_Dial_Side_Decor12" }, new[] { "BtnAddon", "Screen4_Dial_Topping15" } })
		{
			Run("tap " + pick[0], "wait 0.1", "tap " + pick[1]);
			Assert.Equal(10, Scene);
			Run("key escape", "wait 0.1");
			Assert.Equal(8, Scene);
		}
		// Every tap went to the store, so nothing was picked: Next stays out and no addon was
		// placed.
		Assert.True(At("Next").x > 2.4f);
		Assert.Empty(GameManager.Instance.addonList);
	}

	[Fact]
	public void Decorating_AfterAStoreVisitFromTheFlavourGrid_StartsFresh()
	{
		// The store is opened from flavour item 12 before flavour 3 is chosen, and the first addon
		// pick must still show Topping2.
		ToDecorating(3, "tap Screen1_THMB12", "tap StoreBack", "wait 0.1");
		Run("tap BtnAddon", "wait 0.1", "tap Screen4_Dial_Topping2");
		Assert.Equal("Screen4_Large_Topping2", SpriteOf("Addons"));
	}

	[Fact]
	public void Final_ShowsTheCreationAsBuilt_EatThenTapsPlaceBitesWithASound_ReplayStartsOver()
	{
		ToFinal();
		Assert.Equal("Screen3_Shape3", SpriteOf("Shape"));
		Assert.Equal("Scoop", SpriteOf("Cream"));
		AssertColour(98, 36, 71, ColourOf("Cream"));
		Assert.Equal("Screen4_Large_Candy_2", SpriteOf("Candy"));
		Assert.Equal("Screen4_Large_Flavor4", SpriteOf("Topping"));
		Assert.Equal("Screen4_Large_Side_Decor5", SpriteOf("Sideorder"));
		Assert.False(Shown("TapToEat"));

		// BtnEat swaps itself for TapToEat, the tap at (0.5, 0.5) places a bite mask there, and
		// the tap at (2.3, 0) adds none, as the Single check shows.
		Run("tap BtnEat", "tap 0.5 0.5", "tap 2.3 0");
		Assert.True(Shown("TapToEat"));
		Assert.False(Shown("BtnEat"));
		Assert.Equal(new Vector3(0.5f, 0.5f, 0f), At("DepthMask(Clone)"));
		Assert.Single(Engine.ActiveObjects(), o => o.name == "DepthMask(Clone)");
		// One eat sound plays for the one bite placed.
		Assert.Equal(1, CountPrinted("[audio] EatSound Play"));
		Run("tap BtnReplay");
		Assert.Equal(2, Scene);
	}

	[Fact]
	public void Final_BackReturnsToDecorating_HomeToTheMenu()
	{
		ToMenu();
		// Open loads scene 9 directly with the selections as they stand, without playing through.
		Open(9);
		Run("tap Back");
		Assert.Equal(8, Scene);
		Open(9);
		Run("tap BtnHome");
		Assert.Equal(1, Scene);
	}

	[Fact]
	public void Capture_AsksForProgressAndAScreenshot_TheNativeCallbackSavesAndToasts()
	{
		ToMenu();
		Open(9);
		Run("tap BtnCapture");
		Assert.True(Printed("[native] showProgressDialog()"));
		Assert.True(Printed("[screen] CaptureScreenshot(screenshot.png)"));
		Assert.False(Shown("BtnHome"));
		// This sends the native callback screenShotCapture with ok; only then are the photo saved,
		// the toast shown and BtnHome, hidden during capture, brought back.
		Run("send FSCMainScript screenShotCapture ok");
		Assert.True(Printed("[native] savePhoto(" + Application.persistentDataPath + ")"));
		Assert.True(Printed("[native] showToast(Wallpaper personalized successfully !)"));
		Assert.True(Shown("BtnHome"));
	}

	[Fact]
	public void FacebookShare_LogsInPostsTheScreenshotToThePhotosAndToasts()
	{
		ToMenu();
		Open(9);
		// The 0.2 s wait gives the login and the photo post frames to run before the checks.
		Run("tap BtnFacebook", "wait 0.2");
		Assert.True(Printed("[fb] Login email,publish_actions"));
		Assert.True(Printed("[fb] API POST me/photos image=InteractiveConsole.png"));
		Assert.True(Printed("[native] showToast(Photo posted successfully!)"));
		Assert.True(Shown("BtnHome"));
	}
}
