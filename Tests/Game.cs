using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, with its own scenes and no saved preferences, and drives it
/// with the example's commands; the engine's log is kept for the test.
/// </summary>
public abstract class Game : IDisposable
{
	readonly TextWriter standardError = Console.Error;
	readonly StringWriter log = new StringWriter();

	protected Game()
	{
		Console.SetError(log);
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
		Program.RegisterScenes();
		Engine.Boot();
	}

	public void Dispose()
	{
		Console.SetError(standardError);
	}

	protected string Log
	{
		get { return log.ToString(); }
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Program.Execute(command);
	}

	/// <summary>Play, then level 1 in the map.</summary>
	protected static void PlayLevel()
	{
		Do("click 700 450", "click 225 260");
	}

	/// <summary>The last OnGUI pass, as the example's screen command prints it.</summary>
	protected static string[] Screen()
	{
		return Engine.drawn.Select(item => item.ToString()).ToArray();
	}

	/// <summary>The level buttons of the map that have a lock drawn over them.</summary>
	protected static string[] LockedLevels()
	{
		List<string> levels = new List<string>();
		for (int i = 1; i < Engine.drawn.Count; i++)
		{
			if (Engine.drawn[i].image == "lock")
				levels.Add(Engine.drawn[i - 1].image);
		}
		return levels.ToArray();
	}

	protected static bool Shows(string image)
	{
		return Engine.drawn.Any(item => item.image == image);
	}

	protected static T Script<T>(string name) where T : Component
	{
		return Engine.sceneObjects.First(found => found.name == name).GetComponent<T>();
	}

	protected static int Count(string text, string part)
	{
		return text.Split('\n').Count(line => line.TrimEnd() == part);
	}
}
