/*
 * Builds each scene's objects in code when the engine asks for scene n through Build, and
 * registers the sprite collections that scripts load by path. Every object goes through Obj, which
 * gives it a placeholder tk2dSprite. Item, Button and Animator build on that object by swapping in
 * shared item art, adding a tk2dButton that messages a target, or adding a tk2dSpriteAnimator.
 * Because the stub's AddComponent runs Awake and OnEnable at once on an active object, fields set
 * after AddComponent are seen by a script's Start, not by its Awake or OnEnable.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The scene table: what Unity's scene files would hold, as code. Each scene has the objects the
/// game's scripts look up or a player taps, with blank placeholder sprites of one size.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Called by the engine with the level number when a load is due; a number with no case builds
	/// nothing, leaving only objects kept across loads.
	/// </summary>
	public static void Build(int scene)
	{
		switch (scene)
		{
			case 0: Splash(); break;
			case 1: Menu(); break;
			case 2: Flavour(); break;
			case 3: Mixing(); break;
			case 4: Blending(); break;
			case 5: Shape(); break;
			case 6: Pouring(); break;
			case 7: Scooping(); break;
			case 8: Decorating(); break;
			case 9: Final(); break;
			case 10: Store(); break;
		}
	}

	/// <summary>The resources the scripts load by path.</summary>
	public static void AddResources()
	{
		// The collection holds 15 blank sprites, Screen4_Large_Topping1 to
		// Screen4_Large_Topping15, at ids 0 to 14; Engine.Reset clears Resources, so this must run
		// again after every reset.
		Engine.Resources["AddonCollection Data/AddonCollection"] = new tk2dSpriteCollectionData("AddonCollection", Numbered("Screen4_Large_Topping", 1, 15));
	}

	static void Splash()
	{
		GameObject splash = Obj("Splash", 0f, 0f);
		splash.AddComponent<Splash>();
		splash.AddComponent<LockInApps>();
		// AddComponent<AdsController>() runs, with its Awake and OnEnable, before
		// GoogleAnalyticsV3 is added, so the analytics reference is set only after both exist.
		splash.AddComponent<AdsController>().GoogleAnalytics = splash.AddComponent<GoogleAnalyticsV3>();
		Obj("Truck", -4f, -1.838138f);
		Obj("Title", -0.01793468f, 6f);
	}

	static void Menu()
	{
		GameObject menu = Obj("MenuMainObject", 0f, -0.5f);
		menu.AddComponent<MainMenuScript>();
		GameObject background = Obj("MenuBg", 0.5f, 0f);
		background.AddComponent<SpriteRenderer>();
		background.AddComponent<MultiresolutionObject>();
		string[] buttons = { "BtnPlay", "BtnFun", "BtnRemoveAds", "BtnStore" };
		// Parallel arrays: button i sits at (xs[i], ys[i]) and sends its own name plus Pressed, so
		// BtnPlay at (0, 2) sends BtnPlayPressed to MenuMainObject.
		float[] xs = { 0f, -1.5f, 1.5f, 0f }, ys = { 2f, 2f, 2f, 1f };
		for (int i = 0; i < buttons.Length; i++)
			Button(buttons[i], xs[i], ys[i], menu, buttons[i] + "Pressed").transform.eulerAngles = new Vector3(90f, 0f, 0f);

		GameObject rating = Obj("RatingDialog", -6f, -0.2920271f);
		rating.AddComponent<Rating>();
		// Each button is placed in world space first and then parented; the parent setter keeps
		// the world position, so BtnRate stays at (-7, -1.3) with a local offset of (-1,
		// -1.0079729) from RatingDialog.
		Button("BtnRate", -7f, -1.3f, rating, "rateUs").transform.parent = rating.transform;
		Button("BtnFeedback", -6f, -1.3f, rating, "SendEmail").transform.parent = rating.transform;
		Button("BtnLater", -5f, -1.3f, rating, "destroyDialog").transform.parent = rating.transform;

		Obj("Ads", 0f, -22f).AddComponent<AdsScript>();
		Obj("AdFirst", 0f, -22f);
		Obj("AdSecond", 0f, -22f);
		Obj("AdThird", 0f, -22f);
	}

	static void Flavour()
	{
		Obj("FlavorSelection", 0f, 0f).AddComponent<FlavorSelection>();
		FlavorDialog dialog = Obj("FlavorDialog", 0f, 0f).AddComponent<FlavorDialog>();
		// Ids follow list order: 0 Screen1_THMB_BG, 1 cross, 2 lock, and Screen1_THMBn has id n +
		// 2, so Screen1_THMB1 is 3 and Screen1_THMB15 is 17.
		dialog.collection = Collection("FlavorCollection", new[] { "Screen1_THMB_BG", "cross", "lock" }.Concat(Numbered("Screen1_THMB", 1, 15)));
		dialog.sortOrder = 5;
		Sound("ClickSound");
		Obj("Back", -1.9f, -3.6f);
		GameObject music = Sound("GamePlaySound");
		// playOnAwake is set before BgSoundController is added, so that script's Awake and
		// OnEnable already see it.
		music.GetComponent<AudioSource>().playOnAwake = true;
		music.AddComponent<BgSoundController>();
	}

	static void Mixing()
	{
		GameObject main = Obj("MixingScene", 0f, -4.5f);
		main.AddComponent<MixingScene>();
		NextAndBack(main, "NextButtonUp", "BackButtonUp");
		string[] shelf = { "MilkOnShlf", "CreamOnShlf", "EggFirstOnShlf", "EggSecondOnShlf", "SugarOnShlf" };
		for (int i = 0; i < shelf.Length; i++) Obj(shelf[i], -1.8f + 0.85f * i, -2.4f);
		Obj("EggBowlOnShlf", 1.9f, -1.6f);
		foreach (string name in new[] { "MilkInb", "CreamInb", "EggInbFirst", "EggInbSecond", "SugarInb" }) Animator(name, 0f, 0.3f, false);
		Animator("AnimMilk", 0.6f, 1.6f, true);
		Animator("AnimSugar", -0.6f, 1.6f, true);
		Obj("Rect", 0f, 0.4f);
		foreach (string name in new[] { "MilkSound", "CreamSound", "EggSound", "SugarSound" }) Sound(name);
	}

	static void Blending()
	{
		GameObject main = Obj("MixingSecond", 0f, -4.5f);
		main.AddComponent<MixingSecond>();
		Animator("AnimMixture", 0f, -0.6f, false);
		Animator("Blender", 0.5f, 0.7930109f, false).AddComponent<DragBlender>();
		Obj("Mixture", 0f, -0.6f);
		NextAndBack(main, "NextButtonUp", "BackButtonUp");
		Sound("MixSound");
	}

	static void Shape()
	{
		Obj("ShapeSelection", 0f, 0f).AddComponent<ShapeSelection>();
		ShapeDialog dialog = Obj("ShapeDialog", 0f, 0f).AddComponent<ShapeDialog>();
		dialog.collection = Collection("ShapeCollection", new[] { "Screen2_BG", "cross" }.Concat(Numbered("Screen2_", 1, 4)));
		dialog.sortOrder = 5;
		Sound("ClickSound");
		Obj("Back", -1.9f, -3.6f);
	}

	static void Pouring()
	{
		GameObject main = Obj("FillingScene", 0f, -4.5f);
		main.AddComponent<FillingScene>();
		Button("BtnOn", 1.5f, -2.4f, main, "ButtonOnUp");
		// This one-shot clip lasts 2 seconds instead of the default 1 before AnimationCompleted
		// fires.
		Animator("AnimCream", 0f, 0.6f, true).GetComponent<tk2dSpriteAnimator>().DefaultClip.length = 2f;
		Animator("AnimPouring", 0f, 2f, false);
		Item("Con", 0f, -1f);
		NextAndBack(main, "NextButtonUp", "BackButtonUp");
	}

	static void Scooping()
	{
		GameObject main = Obj("BowlFillingScript", 0f, -4.5f);
		main.AddComponent<BowlFillingScript>();
		Button("IceCream", 1.2f, 2.6f, main, "SponeMoved");
		GameObject scoop = Obj("ScoopEmpty", -1.5f, 2.6f);
		// Parented after placement, so Cream keeps its world point, sits 0.2 above ScoopEmpty
		// locally and moves with it.
		Obj("Cream", -1.5f, 2.8f).transform.parent = scoop.transform;
		GameObject second = Obj("ScoopEmptySec", -1.5f, 2.6f);
		second.AddComponent<DragSpone>();
		Obj("CreamSec", -1.5f, 2.8f).transform.parent = second.transform;
		Obj("Scoop1", 0f, -0.3f);
		Obj("Scoop2", 0.1f, 0.1f);
		Obj("Hand", 1.5f, 1.5f);
		Item("SelectedBowl", 0f, -0.5f);
		NextAndBack(main, "NextButtonUp", "BackButtonUp");
	}

	static void Decorating()
	{
		GameObject main = Obj("ToppingFirstMainScript", 0f, -4.5f);
		main.AddComponent<ToppingFirstMainScript>();
		TSFirstDialog dialog = Obj("TSFirstDialog", 0f, 0f).AddComponent<TSFirstDialog>();
		// 63 entries: 0 Dialoge, 1 cross, 2 lock, then four runs of 15 at ids 3-17 (Candy), 18-32
		// (Clr_), 33-47 (Side_Decor) and 48-62 (Topping).
		dialog.collection = Collection("DialogCollection", new[] { "Dialoge", "cross", "lock" }.Concat(Numbered("Screen4_Dial_Candy", 1, 15))
			.Concat(Numbered("Screen4_Dial_Clr_", 1, 15)).Concat(Numbered("Screen4_Dial_Side_Decor", 1, 15)).Concat(Numbered("Screen4_Dial_Topping", 1, 15)));
		dialog.sortOrder = 5;
		Creation();
		string[] buttons = { "BtnCandy", "BtnTopping", "BtnSideOrder", "BtnAddon" };
		string[] messages = { "CandyBtnUp", "ToppingBtnUp", "SideorderBtnUp", "AddonBtnUp" };
		float[] xs = { -2f, -1f, 1f, 2f };
		for (int i = 0; i < buttons.Length; i++) Button(buttons[i], xs[i], 3.6f, main, messages[i]);
		// Same places as NextAndBack's buttons, but with the messages ButtonNext and ButtonBack.
		Button("Next", 1.8f, -3.6f, main, "ButtonNext");
		Button("Back", -1.8f, -3.6f, main, "ButtonBack");
		Sound("ClickSound");
	}

	static void Final()
	{
		GameObject main = Obj("FSCMainScript", 0f, -4.5f);
		main.AddComponent<FSCMainScript>();
		Creation();
		Obj("DepthMask", 0f, 6f);
		Obj("TapToEat", 0f, 3f);
		Obj("Bg", 0f, 0f);
		Obj("FinalSceneObject", 0f, 0f);
		Sound("EatSound");
		Button("BtnEat", 0f, -2.9f, main, "EatButtonUp").AddComponent<ButtonEffect>();
		string[] buttons = { "BtnHome", "BtnReplay", "BtnCapture", "BtnFacebook" };
		// Substring(3) drops the Btn prefix, so the buttons at x = -1.8, -0.6, 0.6 and 1.8 send
		// HomeButtonUp, ReplayButtonUp, CaptureButtonUp and FacebookButtonUp.
		for (int i = 0; i < buttons.Length; i++) Button(buttons[i], -1.8f + 1.2f * i, -3.6f, main, buttons[i].Substring(3) + "ButtonUp");
		Button("Back", -1.8f, 3.6f, main, "BackButtonUp");
	}

	static void Store()
	{
		GameObject content = Obj("Content", -3.8f, 0f);
		GameObject store = Obj("StoreController", 0f, -4.5f);
		store.AddComponent<tk2dUIScrollableArea>().contentContainer = content;
		tk2dUIDemo5Controller controller = store.AddComponent<tk2dUIDemo5Controller>();
		controller.autoScrollableArea = store.GetComponent<tk2dUIScrollableArea>();
		// Ids: 0 Store_BG, Store_Item1 to Store_Item6 at 1 to 6, and Store_Cross at 7.
		controller.collection = Collection("StoreCollection", new[] { "Store_BG" }.Concat(Numbered("Store_Item", 1, 6)).Concat(new[] { "Store_Cross" }));
		controller.gameObjName = "Store_Item";
		controller.sortOrder = 5;
		controller.padding = 0.1f;
		GameObject sound = Sound("StoreSound");
		sound.AddComponent<StoreSound>();
		Button("StoreCross", 2f, 3.6f, sound, "CrossButtonUp");
		Button("StoreBack", -2f, 3.6f, content, "backButton");
	}

	/// <summary>The creation's layers in scenes 8 and 9, all from one collection of item art.</summary>
	static void Creation()
	{
		foreach (string name in new[] { "Shape", "Cream", "Topping", "Candy" }) Item(name, -0.3f, 0f);
		Item("Sideorder", 1.3f, -1.6f);
	}

	static GameObject Obj(string name, float x, float y)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0f);
		// Every object starts with a one-sprite collection named after itself; spriteId defaults
		// to 0, so its current sprite is that one entry.
		go.AddComponent<tk2dSprite>().Collection = Collection(name, new[] { name });
		return go;
	}

	static GameObject Item(string name, float x, float y)
	{
		GameObject go = Obj(name, x, y);
		// A new collection is built on each call, with 70 entries: Screen3_Shape1-4 at 0-3,
		// Ice_Cream_Pouring4 at 4, Scoop at 5, then four runs of 16 numbered from 0 at 6-21,
		// 22-37, 38-53 and 54-69; for example Screen4_Large_Candy_3 is id 9.
		go.GetComponent<tk2dSprite>().Collection = Collection("ItemCollection", Numbered("Screen3_Shape", 1, 4).Concat(new[] { "Ice_Cream_Pouring4", "Scoop" })
			.Concat(Numbered("Screen4_Large_Candy_", 0, 15)).Concat(Numbered("Screen4_Large_Flavor", 0, 15))
			.Concat(Numbered("Screen4_Large2_Flavor", 0, 15)).Concat(Numbered("Screen4_Large_Side_Decor", 0, 15)));
		return go;
	}

	static GameObject Button(string name, float x, float y, GameObject target, string message)
	{
		GameObject go = Obj(name, x, y);
		tk2dButton button = go.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		return go;
	}

	static void NextAndBack(GameObject target, string next, string back)
	{
		Button("Next", 1.8f, -3.6f, target, next);
		Button("Back", -1.8f, -3.6f, target, back);
	}

	static GameObject Animator(string name, float x, float y, bool once)
	{
		GameObject go = Obj(name, x, y);
		tk2dSpriteAnimator animator = go.AddComponent<tk2dSpriteAnimator>();
		if (once) animator.DefaultClip.wrapMode = tk2dSpriteAnimationClip.WrapMode.Once;
		return go;
	}

	static GameObject Sound(string name)
	{
		// Made directly, not through Obj: sound objects have no sprite and stay at the origin.
		GameObject go = new GameObject(name);
		go.AddComponent<AudioSource>();
		return go;
	}

	static tk2dSpriteCollectionData Collection(string name, System.Collections.Generic.IEnumerable<string> spriteNames)
	{
		return new tk2dSpriteCollectionData(name, spriteNames.ToArray());
	}

	static string[] Numbered(string prefix, int first, int last)
	{
		// The range includes both ends: Numbered("Screen2_", 1, 4) gives Screen2_1 to Screen2_4;
		// last = first - 1 gives none, and a smaller last makes Enumerable.Range throw.
		return Enumerable.Range(first, last - first + 1).Select(i => prefix + i).ToArray();
	}
}
