using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The example's start for a test: a new scene "mainPlay" on PlayerPrefs of the test's own,
// driven by the same input lines as the example (Player.Do).
public class Game : IDisposable
{
	readonly string prefsFile = Path.Combine(Path.GetTempPath(), "beggar-test-" + Guid.NewGuid() + ".txt");

	public Game(bool debugBuild = false)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		MainPlayScene.DebugBuild = debugBuild;
		PlayerPrefs.FilePath = prefsFile;
		UnityEngine.Random.InitState(1);
		Start();
	}

	// a new start of the app (a new process): statics as a fresh run has them
	void Start()
	{
		EngineHost.Reset();
		EngineHost.Errors.Clear();
		Config.IsJustStartUp = true;
		AudioListener.volume = 1f;
		Player.Start();
	}

	// the player closes the app and starts it again; whileClosed runs in between (e.g. to move a timer)
	public void Restart(Action whileClosed = null)
	{
		Do("quit");
		PlayerPrefs.Reload();
		whileClosed?.Invoke();
		Start();
	}

	// the same input line n times
	public static string[] Repeat(int n, string line)
	{
		string[] lines = new string[n];
		for (int i = 0; i < n; i++)
			lines[i] = line;
		return lines;
	}

	public void Do(params string[] lines)
	{
		foreach (string line in lines)
		{
			Player.Do(line);
		}
		Assert.Empty(EngineHost.Errors);
	}

	public List<string> Screen()
	{
		return Player.Screen();
	}

	// the text that the object of that name shows, or null when none is on the screen
	public string Shows(string objectName)
	{
		foreach (string line in Player.Screen())
		{
			if (line.StartsWith(objectName + ": "))
				return line.Substring(objectName.Length + 2);
		}
		return null;
	}

	public static T Get<T>() where T : Component
	{
		return EngineHost.Find<T>();
	}

	public static Save Save { get { return GameManager.Instance.save; } }
	public static Click Click { get { return GameManager.Instance.click; } }

	public void Dispose()
	{
		EngineHost.Reset();
		File.Delete(prefsFile);
	}
}
