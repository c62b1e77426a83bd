/*
 * Stores the player's progress and settings in PlayerPrefs. Grass counts are turned into a
 * completion percentage against GrassMax. That percentage selects the current unlock page and the
 * grass needed for the next unlock. The class also holds name tables for heroes, powerups and
 * traps, plus in-memory counters that last only while the game runs.
 */
using System;
using UnityEngine;

public static class GameState
{
	[NonSerialized]
	public static int AdsCounter;
	[NonSerialized]
	public static bool ShowNewLastPower;
	/// <summary>
	/// Grass total that counts as 100 percent; each blade is worth 0.2 percent.
	/// </summary>
	[NonSerialized]
	private static int GrassMax = 500;

	[NonSerialized]
	private static string[] HeroNames = new string[] {
		"sheep","cow","llama","goat","zebra",
		"giraffe","buffalo","hippo","elephant","unicorn"
	};

	[NonSerialized]
	private static string[] PowerupNames = new string[] {
		"bigshot","coinsx2","magnetcoin","trippleshot",
		"coinsx3","shield","rays","timer","magnetgrass"
	};

	[NonSerialized]
	private static string[] TrapNames = new string[] {
		"spickes","stick","bomb","electric"
	};

	/// <summary>
	/// Adds value to the stored stat and returns the new total; the result is not flushed to disk
	/// here.
	/// </summary>
	private static int UpdateStat(string which, int value)
	{
		int current = GetStat(which);
		int total = current + value;
		PlayerPrefs.SetInt(which, total);
		return total;
	}

	private static void SetStat(string which, int value)
	{
		PlayerPrefs.SetInt(which, value);
	}

	private static int GetStat(string which)
	{
		return GetStat(which, 0);
	}

	/// <summary>
	/// When the read value equals the default, the default is written back and the prefs are saved
	/// before it is returned.
	/// </summary>
	private static int GetStat(string which, int defaultValue)
	{
		int value = PlayerPrefs.GetInt(which, defaultValue);
		if (value == defaultValue)
		{
			PlayerPrefs.SetInt(which, defaultValue);
			SaveProgress();
			value = defaultValue;
		}
		return value;
	}

	public static string GetLinkURL(string type)
	{
		string output = string.Empty;
		switch (type)
		{
			case "twitter":
				output = "http://twitter.com/examplegame";
				break;
			case "facebook":
				output = "https://www.facebook.com/examplegame";
				break;
			case "website":
				output = "http://www.examplegame.example";
				break;
		}
		return output;
	}

	public static int GetHeroIndex(string name)
	{
		// Returns -1 for a name not in the table.
		return Array.IndexOf(HeroNames, name);
	}

	public static string[] GetPowerUps()
	{
		return PowerupNames;
	}

	public static string[] GetTraps()
	{
		return TrapNames;
	}

	/// <summary>
	/// 123 grass gives 123 × 0.2 = 24.6 percent, rounded to two decimals.
	/// </summary>
	public static float GetGrassPercentage()
	{
		int grass = GetCurrent("grass");
		float grassPercentage = grass * (100.0f / GrassMax);
		return Mathf.Round(grassPercentage * 100) / 100.0f;
	}

	/// <summary>
	/// Unlocks fall every 5 percent below 90. For 24.6 percent the bucket is 20 to 25, so 0.4
	/// percent remains, and 0.4 × 500 / 100 rounds to 2 grass. At 90 percent or more, the distance
	/// to 100 is used instead.
	/// </summary>
	public static float GetGrassForNextUnlock()
	{
		float percentage = GetGrassPercentage();
		int division = 5;
		float current = 0;
		if (percentage >= 90)
		{
			current = (100 - percentage);
		}
		else
		{
			for (int i = 0; i < 90; i += division)
			{
				if (percentage >= i && percentage < (i + division))
				{
					current = (i + division) - percentage;
					break;
				}
			}
		}
		return Mathf.Round(current * GrassMax / 100);
	}

	/// <summary>
	/// The type is compared in lower case; an unknown type yields -1.
	/// </summary>
	public static int GetCurrent(string type)
	{
		int current = -1;
		switch (type.ToLower())
		{
			case "grass":
				current = GetStat("currentGrass");
				break;
			case "coins":
				current = GetStat("currentCoins");
				break;
		}
		return current;
	}

	public static float GetCurrentFloat(string type)
	{
		float current = -1;
		switch (type.ToLower())
		{
			case "musicvol":
				current = PlayerPrefs.GetFloat("musicvol", 0.5f);
				break;
			case "fxvol":
				// The "fxvol" setting is stored under a different key; both volumes default to
				// 0.5.
				current = PlayerPrefs.GetFloat("soundvol", 0.5f);
				break;
		}
		return current;
	}

	public static void SetCurrentFloat(string type, float value)
	{
		switch (type.ToLower())
		{
			case "musicvol":
				PlayerPrefs.SetFloat("musicvol", value);
				break;
			case "fxvol":
				PlayerPrefs.SetFloat("soundvol", value);
				break;
		}
	}

	/// <summary>
	/// Returns true only on the first call ever, because the flag is set and saved before
	/// returning.
	/// </summary>
	public static bool ShowIntroComic()
	{
		int shown = GetStat("ShownIntro", 0);
		SetStat("ShownIntro", 1);
		SaveProgress();
		return shown == 0;
	}

	/// <summary>
	/// Returns the current page only when a page was recorded earlier and the player has since
	/// moved past it; otherwise it returns -1.
	/// </summary>
	public static int ShowNewHeroPage()
	{
		int lastShown = GetStat("lastPageShown", -1);
		int currentPage = GetLastPage();
		return (lastShown > -1 && currentPage > lastShown) ? currentPage : -1;
	}

	public static void UpdateLastPageShown()
	{
		int currentPage = GetLastPage();
		SetStat("lastPageShown", currentPage);
		SaveProgress();
	}

	/// <summary>
	/// Pages run in 10 percent steps, so 24.6 percent gives page 2, and exactly 100 percent gives
	/// page 10.
	/// </summary>
	public static int GetLastPage()
	{
		int current = 0;
		float per = GetGrassPercentage();
		if (per > 100) per = 100;
		if (per < 0) per = 0;
		if (per == 100)
		{
			return 10;
		}
		for (int i = 0; i < 10; i++)
		{
			if (per >= (i * 10))
			{
				current = i;
			}
		}
		return current;
	}

	public static void SetGrass(int grassPer)
	{
		// grassPer × 500 is divided as integers before rounding, so 50 percent stores 250.
		float grass = Mathf.Round(grassPer * GrassMax / 100);
		PlayerPrefs.SetInt("currentGrass", (int)grass);
	}

	public static int SetCoins(int coins)
	{
		PlayerPrefs.SetInt("currentCoins", coins);
		return 0;
	}

	public static int AddGrass(int grass)
	{
		return UpdateStat("currentGrass", grass);
	}

	public static int AddCoins(int coins)
	{
		return UpdateStat("currentCoins", coins);
	}

	public static void SaveProgress()
	{
		PlayerPrefs.Save();
	}

	public static void ClearAll()
	{
		PlayerPrefs.DeleteAll();
		SaveProgress();
	}
}
