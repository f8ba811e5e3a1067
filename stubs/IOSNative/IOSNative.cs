// Stand-in for the native iOS social plug-in (Facebook and Twitter posts, mail results, native
// pop-ups) and for the app-rating script, which need an iPhone and the social networks, neither of
// which can be had here. A post prints its network, text and image, then reports success to the
// listeners; a pop-up prints its title and message; a rating request opens the rating address,
// which Application.OpenURL prints.
using System;
using System.Collections.Generic;
using UnityEngine;

public class ISN_Result
{
	public bool IsSucceeded;
}

/// <summary>Lives on an object of the scene it is first asked for in, and goes with that scene, listeners and all.</summary>
public class IOSSocialManager : MonoBehaviour
{
	static IOSSocialManager current;
	readonly Dictionary<string, Action> listeners = new Dictionary<string, Action>();

	public Action<ISN_Result> OnMailResult;

	public static IOSSocialManager instance
	{
		get
		{
			if (current == null) current = new GameObject("IOSSocialManager").AddComponent<IOSSocialManager>();
			return current;
		}
	}

	public void addEventListener(string eventName, Action handler)
	{
		listeners.TryGetValue(eventName, out var handlers);
		listeners[eventName] = handlers + handler;
	}

	public void FacebookPost(string text, Texture2D texture) => Post("facebook", text, texture);

	public void TwitterPost(string text, Texture2D texture) => Post("twitter", text, texture);

	void Post(string network, string text, Texture2D texture)
	{
		Console.WriteLine(network + " post \"" + text + "\" with image " + texture?.name);
		if (listeners.TryGetValue(network + "_post_success", out var handlers)) handlers();
	}
}

public static class IOSNativePopUpManager
{
	public static void showMessage(string title, string message) => Console.WriteLine("popup " + title + ": " + message);
}

public static class AppraterScript
{
	public static string rateURL = "https://apps.example/app/id0000000000";

	public static void OpenRateURL() => Application.OpenURL(rateURL);
}
