// Stand-in for the Unity engine's services (namespace UnityEngine): screen, camera, input, time,
// application, stored preferences, resources, and the device (audio, textures, the web helpers and
// the Android bridge), which are plain: each call is printed as one line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;

namespace UnityEngine
{
	/// <summary>
	/// Gives the game's scripts fixed answers and printed log lines in place of the engine: a 480
	/// by 800 screen, an Android platform, a clock that moves one fixed frame at a time, and
	/// preferences kept as tab-separated lines; Input, Time and Application read or set shared
	/// Engine state.
	/// </summary>
	public enum ScreenOrientation { Portrait }
	public enum RuntimePlatform { Android }
	public enum KeyCode { Escape }
	public enum TextureFormat { RGB24 }

	public static class Screen
	{
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
		public static bool showCursor { get; set; }
		public static ScreenOrientation orientation { get; set; }
	}

	/// <summary>The main camera: orthographic, 100 pixels per world unit, centred on (0,0).</summary>
	public class Camera
	{
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 p) { return new Vector3((p.x - Screen.width / 2f) / 100f, (p.y - Screen.height / 2f) / 100f, p.z); }
		public Vector3 WorldToScreenPoint(Vector3 p) { return new Vector3(p.x * 100f + Screen.width / 2f, p.y * 100f + Screen.height / 2f, p.z); }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.mousePosition; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Engine.mouseUp; }
		public static bool GetKeyDown(KeyCode key) { return Engine.keyDown == key; }
	}

	public static class Time
	{
		/// <summary>
		/// Time moves only by the fixed Engine.FrameTime per frame, unlike Unity, where deltaTime
		/// follows the real frame time.
		/// </summary>
		public static float time { get { return Engine.frameCount * Engine.FrameTime; } }
		public static float deltaTime { get { return Engine.FrameTime; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(message?.ToString()); }
	}

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static int loadedLevel { get { return Engine.loadedLevel; } }

		/// <summary>The folder the environment variable GAME_DATA_PATH names, else one in the user's home.</summary>
		public static string persistentDataPath
		{
			get { return Environment.GetEnvironmentVariable("GAME_DATA_PATH") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".icecream-game"); }
		}

		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
		public static void OpenURL(string url) { Engine.Print("[url] " + url); }
		/// <summary>
		/// This only prints and writes no image file, unlike Unity, which saves the screenshot.
		/// </summary>
		public static void CaptureScreenshot(string filename) { Engine.Print("[screen] CaptureScreenshot(" + filename + ")"); }

		public static void Quit()
		{
			Engine.Print("[app] Quit");
			Engine.QuitRequested = true;
		}
	}

	/// <summary>Stored for real in one file under Application.persistentDataPath, written on each change.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string>();

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

		internal static void Load()
		{
			values = new Dictionary<string, string>();
			if (!File.Exists(FilePath)) return;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				int tab = line.IndexOf('\t');
				if (tab > 0) values[line.Substring(0, tab)] = Uri.UnescapeDataString(line.Substring(tab + 1));
			}
		}

		static void Set(string key, string value)
		{
			values[key] = value;
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(FilePath, values.Select(kv => kv.Key + "\t" + Uri.EscapeDataString(kv.Value)));
		}

		/// <summary>Every stored key and value, in the order they were first stored.</summary>
		public static IEnumerable<KeyValuePair<string, string>> All() { return values.ToList(); }

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, value); }
	}

	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			return Engine.Resources.TryGetValue(path, out Object asset) && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}
	}

	public class AudioSource : MonoBehaviour
	{
		public bool playOnAwake;

		void Start() { if (playOnAwake) Play(); }
		public void Play() { Engine.Print("[audio] " + gameObject.name + " Play"); }
		public void Pause() { Engine.Print("[audio] " + gameObject.name + " Pause"); }
		public void Stop() { Engine.Print("[audio] " + gameObject.name + " Stop"); }
	}

	public class Texture2D : Object
	{
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { Engine.Print("[texture] new " + width + "x" + height); }
		public void ReadPixels(Rect source, int destX, int destY) { Engine.Print("[texture] ReadPixels"); }
		public void Apply() { Engine.Print("[texture] Apply"); }

		public byte[] EncodeToPNG()
		{
			Engine.Print("[texture] EncodeToPNG");
			// This gives an empty array, unlike Unity, which returns the encoded PNG bytes.
			return new byte[0];
		}
	}

	public class WWW
	{
		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
	}

	public class WWWForm
	{
		internal readonly List<string> fields = new List<string>();
		public void AddField(string fieldName, string value) { fields.Add(fieldName + "=" + value); }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName) { fields.Add(fieldName + "=" + fileName + " (" + contents.Length + " bytes)"); }
	}

	/// <summary>The native Android helper: plain, each call printed.</summary>
	public class AndroidJavaObject
	{
		internal readonly string className;
		public AndroidJavaObject(string className) { this.className = className; }

		public void Call(string methodName, params object[] args)
		{
			Engine.Print("[native] " + methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public T CallStatic<T>(string methodName)
		{
			Engine.Print("[native] " + className + "." + methodName + "()");
			// This returns a new AndroidJavaObject for the same class name whatever the method,
			// and GetStatic ignores the field name, where Unity calls into Java.
			return (T)(object)new AndroidJavaObject(className);
		}

		public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(className); }
	}
}
