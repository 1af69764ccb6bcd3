using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test is a fresh install and a new launch: a fresh PlayerPrefs folder, the game's static
/// state as a new process has it, and scene 0 built from the host's scene table. A test drives the
/// game with the host's typed commands, and fails on any exception or missing sprite logged.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected GameTest()
	{
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", Directory.CreateTempSubdirectory("game").FullName);
		Launch();
	}

	/// <summary>A new launch of the same install.</summary>
	protected static void Launch()
	{
		foreach (Type type in new[] { typeof(GameManager), typeof(AdsHandler), typeof(BgSoundController) })
			type.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Host.Launch();
	}

	public void Dispose()
	{
		Assert.DoesNotContain(Engine.Log, line => line.StartsWith("[exception]") || line.StartsWith("[tk2d] missing") || line.StartsWith("no active object"));
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands) Host.Run(command);
	}

	protected static int Scene { get { return Application.loadedLevel; } }
	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static bool Shown(string name) { return GameObject.Find(name) != null; }
	protected static Vector3 At(string name) { return GameObject.Find(name).transform.position; }
	protected static string SpriteOf(string name) { return GameObject.Find(name).GetComponent<tk2dSprite>().CurrentSprite.name; }
	protected static Color ColourOf(string name) { return GameObject.Find(name).GetComponent<tk2dSprite>().color; }
	protected static bool Printed(string text) { return Engine.Log.Any(line => line.Contains(text)); }
	protected static int CountPrinted(string text) { return Engine.Log.Count(line => line.Contains(text)); }
	protected static bool Locked(string key) { return PlayerPrefsX.GetBool(key); }

	protected static void AssertColour(int r, int g, int b, Color colour)
	{
		Assert.Equal(new[] { r, g, b }, new[] { colour.r, colour.g, colour.b }.Select(c => (int)Math.Round(c * 255)));
	}

	// The player's way through the scenes, from the splash; inFlavourGrid runs before flavour 3 is picked.
	protected static void ToMenu() { Run("wait 3.5"); }
	protected static void ToFlavour() { ToMenu(); Run("tap BtnPlay", "wait 0.1"); }

	protected static void ToMixing(params string[] inFlavourGrid)
	{
		ToFlavour();
		Run(inFlavourGrid);
		Run("tap Screen1_THMB3", "wait 0.1");
	}

	protected static void ToBlending(params string[] inFlavourGrid)
	{
		ToMixing(inFlavourGrid);
		Run("drag MilkOnShlf 0 0.5", "wait 1.1", "drag CreamOnShlf 0 0.5", "drag EggFirstOnShlf 0 0.5",
			"drag EggSecondOnShlf 0 0.5", "drag SugarOnShlf 0 0.5", "wait 1.1", "tap Next", "wait 0.1");
	}

	protected static void ToShape(params string[] inFlavourGrid)
	{
		ToBlending(inFlavourGrid);
		Run("drag Blender 1 1.5 210", "tap Next", "wait 0.1");
	}

	protected static void ToPouringOrScooping(int shape, params string[] inFlavourGrid)
	{
		ToShape(inFlavourGrid);
		Run("tap Screen2_" + shape, "wait 0.1");
	}

	protected static void ToDecorating(int shape, params string[] inFlavourGrid)
	{
		ToPouringOrScooping(shape, inFlavourGrid);
		if (shape <= 2) Run("tap BtnOn", "wait 2.1");
		else Run("tap IceCream", "drag ScoopEmpty 0 0", "drag ScoopEmptySec 0.1 0.1");
		Run("tap Next", "wait 0.1");
	}

	protected static void PickCandyToppingSideorder()
	{
		Run("tap BtnCandy", "wait 0.1", "tap Screen4_Dial_Candy2", "tap BtnTopping", "wait 0.1", "tap Screen4_Dial_Clr_4",
			"tap BtnSideOrder", "wait 0.1", "tap Screen4_Dial_Side_Decor5");
	}

	protected static void ToFinal() { ToDecorating(3); PickCandyToppingSideorder(); Run("tap Next", "wait 0.1"); }

	/// <summary>Opens a scene as a script would, with the selections as they stand.</summary>
	protected static void Open(int scene)
	{
		Application.LoadLevel(scene);
		Run("wait 0.1");
	}
}
