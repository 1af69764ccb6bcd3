// Stand-in for the Facebook SDK for Unity (FB, FBResult, Facebook.HttpMethod), a sign-in service:
// plain. Each call is printed; Init, Login and API answer on a later frame, and a login succeeds.
using System;
using UnityEngine;

namespace Facebook
{
	public enum HttpMethod { POST }
}

public class FBResult
{
	public string Error;
	public string Text;
	public Texture2D Texture;
}

public static class FB
{
	public static bool IsLoggedIn { get; private set; }

	public static void Init(Action onInitComplete, Action<bool> onHideUnity)
	{
		Engine.Print("[fb] Init");
		Engine.Later(onInitComplete);
	}

	public static void Login(string scope, Action<FBResult> callback)
	{
		Engine.Print("[fb] Login " + scope);
		Engine.Later(() =>
		{
			IsLoggedIn = true;
			callback(new FBResult { Text = "{\"logged_in\":true}" });
		});
	}

	public static void Logout()
	{
		Engine.Print("[fb] Logout");
		IsLoggedIn = false;
	}

	public static void API(string query, Facebook.HttpMethod method, Action<FBResult> callback, WWWForm formData)
	{
		Engine.Print("[fb] API " + method + " " + query + " " + string.Join("; ", formData.fields).Replace("\n", " "));
		Engine.Later(() => callback(new FBResult { Text = "{\"posted\":\"" + query + "\"}" }));
	}
}
