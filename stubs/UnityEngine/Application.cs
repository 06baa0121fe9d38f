// Stand-in for the Unity engine: not Unity's code, only what this project's scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static string loadedLevelName { get; internal set; }

		/// <summary>Loads the scene of that build index at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Engine.LoadLevel(index);
		}

		/// <summary>Loads the scene of that name at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.LoadLevel(name);
		}

		/// <summary>Ends the run; the preferences are saved as the player does on quitting.</summary>
		public static void Quit()
		{
			Debug.Log("Quit");
			PlayerPrefs.Save();
			Engine.quit = true;
		}

		/// <summary>There is no browser here: the address goes to the log.</summary>
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1f;

		/// <summary>Every frame is 0.02 s of game time, scaled.</summary>
		public static float deltaTime
		{
			get { return 0.02f * timeScale; }
		}

		public static float time
		{
			get { return (float)Engine.now; }
		}

		/// <summary>Seconds since the loaded scene was loaded.</summary>
		public static float timeSinceLevelLoad
		{
			get { return (float)(Engine.now - Engine.levelLoadTime); }
		}
	}

	/// <summary>Whole-number preferences, kept for the run and written to PlayerPrefs.txt in the working folder on Save.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		/// <summary>The value of key, 0 where it has none.</summary>
		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values)
				lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(FileName, lines);
		}

		/// <summary>Reads back what the last Save wrote, as a new start does.</summary>
		internal static void Load()
		{
			values.Clear();
			if (!File.Exists(FileName))
				return;
			foreach (string line in File.ReadAllLines(FileName))
			{
				int tab = line.LastIndexOf('\t');
				values[line.Substring(0, tab)] = int.Parse(line.Substring(tab + 1));
			}
		}
	}

	/// <summary>The engine's log goes to standard error.</summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		public static float Range(float min, float max)
		{
			return min + (float)source.NextDouble() * (max - min);
		}
	}

	/// <summary>There is no device here: the activity indicator is written to the log.</summary>
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
			Debug.Log("Activity indicator style " + style);
		}

		public static void StartActivityIndicator()
		{
			Debug.Log("Activity indicator started");
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large = 0
	}
}
