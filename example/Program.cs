using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Unity's part: starts the game at scene 0 and turns typed commands into frames and input.
/// Commands, one a line: tap NAME | tap X Y | drag NAME X Y [FRAMES] | key escape | wait SECONDS |
/// send NAME METHOD [ARG] | show | prefs. End of input or Application.Quit ends the program.
/// </summary>
public static class Host
{
	public static void Main()
	{
		Launch();
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null) Run(line);
	}

	/// <summary>A new launch: fresh objects, stored preferences read again, scene 0 loaded.</summary>
	public static void Launch()
	{
		Engine.Reset();
		Engine.SceneBuilder = Scenes.Build;
		Scenes.AddResources();
		Engine.LoadLevel(0);
	}

	public static void Run(string line)
	{
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || Engine.QuitRequested) return;
		switch (words[0])
		{
			case "tap":
				Vector3 point = words.Length > 2 ? new Vector3(Number(words[1]), Number(words[2])) : Position(words[1]) ?? Offscreen;
				if (Press(point)) Release();
				break;
			case "drag":
				Vector3? from = Position(words[1]);
				if (from == null || !Press(from.Value)) break;
				Vector3 to = new Vector3(Number(words[2]), Number(words[3]));
				int frames = words.Length > 4 ? int.Parse(words[4]) : 10;
				for (int i = 1; i <= frames; i++)
				{
					Vector3 screen = Camera.main.WorldToScreenPoint(Vector3.Lerp(from.Value, to, (float)i / frames));
					Engine.Move(screen.x, screen.y);
					Engine.Frame();
				}
				Release();
				break;
			case "key":
				// A press lasts about a tenth of a second: held for three frames, then released.
				Engine.PressKey(KeyCode.Escape);
				for (int i = 0; i < 3; i++) Engine.Frame();
				Engine.ReleaseKey();
				break;
			case "wait":
				for (int i = 0; i < Math.Round(Number(words[1]) * 30); i++) Engine.Frame();
				break;
			case "send":
				GameObject target = GameObject.Find(words[1]);
				if (target == null) Engine.Print("no active object " + words[1]);
				else target.SendMessage(words[2], words.Length > 3 ? string.Join(" ", words.Skip(3)) : null);
				Engine.Frame();
				break;
			case "show":
				Engine.Print("scene " + Application.loadedLevel);
				foreach (GameObject o in Engine.ActiveObjects())
				{
					tk2dSprite sprite = o.GetComponent<tk2dSprite>();
					Engine.Print("  " + o.name + " " + o.transform.position + (sprite == null ? "" : " " + sprite.CurrentSprite?.name + " " + sprite.color));
				}
				break;
			case "prefs":
				foreach (var pref in PlayerPrefs.All()) Engine.Print("  " + pref.Key + "=" + pref.Value);
				break;
			default:
				Engine.Print("unknown command: " + line);
				break;
		}
	}

	static readonly Vector3 Offscreen = new Vector3(100f, 100f);

	static Vector3? Position(string name)
	{
		GameObject o = GameObject.Find(name);
		if (o == null) Engine.Print("no active object " + name);
		return o?.transform.position;
	}

	/// <summary>Presses on a world point and runs a frame; a point off the screen can't be touched.</summary>
	static bool Press(Vector3 world)
	{
		Vector3 screen = Camera.main.WorldToScreenPoint(world);
		if (screen.x < 0 || screen.x >= Screen.width || screen.y < 0 || screen.y >= Screen.height)
		{
			if (world.x != Offscreen.x) Engine.Print("off-screen: " + world);
			return false;
		}
		Engine.Press(screen.x, screen.y);
		Engine.Frame();
		return true;
	}

	static void Release()
	{
		Engine.Release();
		Engine.Frame();
	}

	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }
}
