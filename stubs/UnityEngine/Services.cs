// Stand-in for the Unity engine, which cannot run here: time, input, screen, scene loading, stored
// preferences, logging, 2D ray casts and the Game Center leaderboards (there is no Game Center
// here: the boards are kept in memory for the run). Only the members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime => 1f / Engine.framesPerSecond;
		public static float time => (float)Engine.frames / Engine.framesPerSecond;
		public static float timeSinceLevelLoad => (float)Engine.levelFrames / Engine.framesPerSecond;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>max is excluded.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	/// <summary>Set by the start program before any game class reads it.</summary>
	public static class Screen
	{
		public static int width, height;
		public static float dpi;
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		static Vector2? touch;
		static string key;

		/// <summary>Touches count from the bottom left, as in Unity.</summary>
		internal static void Set(Vector2? tap, string pressed)
		{
			touch = tap == null ? (Vector2?)null : new Vector2(tap.Value.x, Screen.height - tap.Value.y);
			key = pressed;
		}

		public static int touchCount => touch == null ? 0 : 1;
		public static Touch GetTouch(int index) => new Touch { position = touch.Value };
		public static bool GetKeyDown(string name) => key == name;
	}

	public static class Application
	{
		public static int targetFrameRate;

		/// <summary>The scene opens at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.sceneToLoad = name;

		public static void OpenURL(string url) => Console.WriteLine("open " + url);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Kept in a plain text file of KEY=VALUE lines, which the start program names.</summary>
	public static class PlayerPrefs
	{
		static string file;
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static string path
		{
			get => file;
			set
			{
				file = value;
				values.Clear();
				if (File.Exists(file))
					foreach (var line in File.ReadAllLines(file))
						if (line.Split('=') is [var key, var number]) values[key] = int.Parse(number);
			}
		}

		public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			values.Clear();
			Save();
		}

		static void Save()
		{
			if (file != null) File.WriteAllLines(file, values.Select(v => v.Key + "=" + v.Value));
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine("log " + message);
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Transform transform => collider?.transform;
	}

	public static class Physics2D
	{
		/// <summary>The zero-length ray that the game casts: the collider under the point, if any.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => new RaycastHit2D { collider = Engine.ColliderAt(origin) };
	}

	public static class Social
	{
		static readonly SortedDictionary<string, long> boards = new SortedDictionary<string, long>();

		/// <summary>Each board keeps its best score.</summary>
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Console.WriteLine("leaderboard " + board + " gets " + score);
			if (!boards.TryGetValue(board, out var best) || score > best) boards[board] = score;
			callback?.Invoke(true);
		}

		public static void ShowLeaderboardUI()
		{
			Console.WriteLine("leaderboards" + (boards.Count == 0 ? ": none" : ""));
			foreach (var board in boards) Console.WriteLine("leaderboard " + board.Key + " " + board.Value);
		}
	}
}
