using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine and the game keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the start program as a user would, and returns what each command printed.</summary>
static class Game
{
	static StringWriter output;
	public static string prefs;

	/// <summary>Starts the program on the scene, with a new preferences file unless one is named.</summary>
	public static string Open(string scene, string prefsFile = null)
	{
		prefs = prefsFile ?? Path.GetTempFileName();
		output = new StringWriter();
		System.Console.SetOut(output);
		Program.Open(scene, prefs);
		return output.ToString();
	}

	public static string Run(string command)
	{
		output.GetStringBuilder().Clear();
		Program.Run(command);
		return output.ToString();
	}

	/// <summary>Opens the title through the splash, which sets the font size that the screens' buttons are sized by.</summary>
	public static void OpenTitle()
	{
		Open("Splash");
		Run("tap 1 1");
	}

	/// <summary>Opens the scene as the game does, so that what lives on through loads stays.</summary>
	public static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Run("wait 0");
	}

	public static GameObject Find(string name) => Engine.objects.First(o => o.name == name);
}
