/*
 * Drives the scene from text commands. Start registers and loads "mainPlay" and runs one frame. Do
 * runs one command line: it waits, prints the screen, sends a one-frame back key, quits, or hands
 * everything else to Tap. Tap finds a game type by name, picks its n-th component from
 * EngineHost.FindAll, calls a public instance method with zero or one argument, and then runs a
 * frame so the effects appear.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The player's side of the example: one input line at a time (see README.md).
public static class Player
{
	public static void Start()
	{
		EngineHost.RegisterScene(MainPlayScene.NAME, MainPlayScene.Build);
		EngineHost.LoadScene(MainPlayScene.NAME);
		EngineHost.Frame();
	}

	// Runs one input line; false once the player has closed the app.
	public static bool Do(string line)
	{
		line = line.Trim();
		// Blank lines and lines starting with "#" change nothing and only report whether the app
		// is still running.
		if (line.Length == 0 || line.StartsWith("#"))
			return !EngineHost.HasQuit;

		// The line is split at the first space only, so the argument may itself contain spaces.
		string[] parts = line.Split(new[] { ' ' }, 2);
		string arg = parts.Length > 1 ? parts[1].Trim() : null;
		switch (parts[0])
		{
			case "wait":
				EngineHost.Wait(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture));
				break;
			case "screen":
				foreach (string shown in Screen())
					Console.WriteLine(shown);
				break;
			case "back":
				// Holding BackKey for exactly one frame and then clearing it for another frame
				// makes the key appear pressed once.
				EngineHost.BackKey = true;
				EngineHost.Frame();
				EngineHost.BackKey = false;
				EngineHost.Frame();
				break;
			case "quit":
				EngineHost.Quit();
				break;
			default:
				Tap(parts[0], arg);
				break;
		}
		return !EngineHost.HasQuit;
	}

	// Every active Text that shows something, as "objectName: text".
	public static List<string> Screen()
	{
		List<string> lines = new List<string>();
		foreach (Component c in EngineHost.FindAll(typeof(Text)))
		{
			Text text = (Text)c;
			if (text.enabled && !string.IsNullOrEmpty(text.text))
				lines.Add(text.name + ": " + text.text.Replace("\n", " / "));
		}
		return lines;
	}

	// "Type.Method", "Type[i].Method", with an optional int or string argument, as a button's OnClick.
	public static void Tap(string target, string arg)
	{
		int dot = target.LastIndexOf('.');
		if (dot < 0)
		{
			Console.WriteLine("? " + target);
			return;
		}
		string typeName = target.Substring(0, dot);
		string methodName = target.Substring(dot + 1);
		int index = 0;
		int bracket = typeName.IndexOf('[');
		if (bracket >= 0)
		{
			// For "SaveToSlot[2]", the bracket is at index 10 and the length is 13, so
			// Substring(11, 1) gives "2". The type name then becomes "SaveToSlot".
			index = int.Parse(typeName.Substring(bracket + 1, typeName.Length - bracket - 2));
			typeName = typeName.Substring(0, bracket);
		}

		// The name must be a full type name in the assembly that contains GameManager. An unknown
		// name leaves the list empty, so it falls into the "no active" message below.
		Type type = typeof(GameManager).Assembly.GetType(typeName);
		List<Component> found = type == null ? new List<Component>() : EngineHost.FindAll(type);
		if (index >= found.Count)
		{
			Console.WriteLine("(no active " + typeName + (bracket >= 0 ? "[" + index + "]" : "") + ")");
			return;
		}

		Component component = found[index];
		foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
		{
			ParameterInfo[] ps = method.GetParameters();
			// The first public method with this name and the matching argument count is used.
			if (method.Name != methodName || ps.Length != (arg == null ? 0 : 1))
				continue;
			object[] args = arg == null ? new object[0]
				: new object[] { ps[0].ParameterType == typeof(int) ? (object)int.Parse(arg) : arg };
			method.Invoke(component, args);
			EngineHost.Frame();
			return;
		}
		Console.WriteLine("(no " + typeName + "." + methodName + (arg == null ? "()" : "(arg)") + ")");
	}
}
