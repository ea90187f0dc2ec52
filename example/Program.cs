using System;
using System.Globalization;
using System.Text;
using UnityEngine;

// The example start: the host's part. Builds the scene "mainPlay", runs the frames and takes the
// player's taps from standard input (see README.md), until "quit" or the end of the input.
public static class Program
{
	public static void Main(string[] args)
	{
		Console.OutputEncoding = Encoding.UTF8;
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		MainPlayScene.DebugBuild = Array.IndexOf(args, "--debug") >= 0;

		Player.Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			if (!Player.Do(line))
				return;
		}
		EngineHost.Quit();
	}
}
