// The start program: it does the Unity engine's part for the game's scripts and nothing more. It sets
// the screen, opens a scene, reads commands from standard input, one a line, and after each runs one
// frame with no input and prints the screen: the scene, each GUI control drawn and each object in view.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>Where the stored preferences are kept, so the personal bests and the tutorial flag last.</summary>
	public const string prefsFile = "playerprefs.txt";

	/// <summary>Arguments: WIDTHxHEIGHT (720x1280 if absent) and a scene name (Splash if absent).</summary>
	public static void Main(string[] args)
	{
		int width = 720, height = 1280;
		var scene = "Splash";
		foreach (var arg in args)
			if (arg.Split('x') is [var w, var h] && int.TryParse(w, out var x) && int.TryParse(h, out var y)) (width, height) = (x, y);
			else scene = arg;
		Open(scene, prefsFile, width, height);
		for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";) Run(line);
	}

	/// <summary>Sets the screen, before any game class reads it, and opens the scene.</summary>
	public static void Open(string scene, string prefs, int width = 720, int height = 1280)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Screen.width = width;
		Screen.height = height;
		Screen.dpi = 320;
		PlayerPrefs.path = prefs;
		Engine.Reset();
		Scenes.Add();
		Engine.LoadScene(scene);
		Show();
	}

	/// <summary>tap X Y (screen pixels from the top left), key NAME, or wait SECONDS.</summary>
	public static void Run(string command)
	{
		var word = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word is ["tap", var x, var y] && float.TryParse(x, out var tapX) && float.TryParse(y, out var tapY)) Engine.Frame(new Vector2(tapX, tapY));
		else if (word is ["key", var key]) Engine.Frame(key: key);
		else if (word is ["wait", var s] && float.TryParse(s, out var seconds))
			for (int i = (int)Math.Round(seconds * Engine.framesPerSecond); i > 0; i--) Engine.Frame();
		else if (word.Length > 0) Console.WriteLine("commands: tap X Y, key space, wait SECONDS, quit");
		Show();
	}

	static void Show()
	{
		Engine.Frame();
		Console.WriteLine("scene " + Engine.scene);
		foreach (var control in Engine.controls) Console.WriteLine(control);
		foreach (var o in Engine.objects.Where(Engine.InView))
			Console.WriteLine($"object {o.name} {o.transform.position.x:0.##} {o.transform.position.y:0.##}");
	}
}
