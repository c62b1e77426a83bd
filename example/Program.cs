using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Starts the game and plays the player's input from standard input, one command a line:
/// wait S, tap NAME, down NAME [DX DY], move NAME DX DY, up NAME, mouse NAME [DX DY],
/// press KEY, release KEY, show [NAME]. Arguments: android or iphone for the mobile platform.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		foreach (string arg in args)
		{
			if (arg == "android") platform = RuntimePlatform.Android;
			else if (arg == "iphone") platform = RuntimePlatform.IPhonePlayer;
		}
		string lang = Environment.GetEnvironmentVariable("LC_ALL") ?? Environment.GetEnvironmentVariable("LANG") ?? string.Empty;
		SystemLanguage language = lang.StartsWith("es") ? SystemLanguage.Spanish : SystemLanguage.English;
		Host.Start(platform, language, "playerprefs.txt");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) continue;
			try
			{
				Run(w);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(line + ": " + e.Message);
			}
		}
		PlayerPrefs.Save();
		return 0;
	}

	static float F(string[] w, int i)
	{
		return w.Length > i ? float.Parse(w[i], CultureInfo.InvariantCulture) : 0;
	}

	static void Run(string[] w)
	{
		switch (w[0])
		{
			case "wait": Host.Wait(F(w, 1)); break;
			case "tap": Host.Tap(w[1]); break;
			case "down": Host.Down(w[1], F(w, 2), F(w, 3)); break;
			case "move": Host.Move(w[1], F(w, 2), F(w, 3)); break;
			case "up": Host.Up(w[1]); break;
			case "mouse": Host.Mouse(w[1], F(w, 2), F(w, 3)); break;
			case "press": Host.Press(w[1]); break;
			case "release": Host.Release(w[1]); break;
			case "show": Console.Write(w.Length > 1 ? Host.Show(w[1]) : Host.Show()); break;
			default: throw new ArgumentException("unknown command");
		}
	}
}
