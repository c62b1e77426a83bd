/*
 * Checks the progress rules in GameState, WorldSky and StringKeys directly, mostly by writing
 * PlayerPrefs and reading the derived values. It then plays the main menu's branches.
 * ProgressRulesTests covers the grass percentage, the unlock and page thresholds, stat storage,
 * the intro and new-page flags, what unlocks with progress, and the choice of language.
 * MenuRulesTests covers the exit alert, taps ignored during camera moves, locked and unpaid
 * heroes, cheats, settings cancel and reset, the power modal and the placement of the progress
 * label.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on: saved progress, unlocks by progress, languages.</summary>
public class ProgressRulesTests : Play
{
	[Fact]
	public void GrassGivesPercentageNextUnlockAndPage()
	{
		// 123 grass gives 24.6 percent, so 500 is full. The next unlock is 2 away at 125, and the
		// page is 2, matching 123 / 50 rounded down. At 0 the next unlock is 25 away, and at 460
		// it is 40 away from 500. Pages run from 9 at 499 to 10 at 500, where nothing is left to
		// unlock.
		Saved("currentGrass", 123);
		Assert.Equal(24.6f, GameState.GetGrassPercentage(), 3);
		Assert.Equal(2, GameState.GetGrassForNextUnlock());
		Assert.Equal(2, GameState.GetLastPage());
		Saved("currentGrass", 0);
		Assert.Equal(25, GameState.GetGrassForNextUnlock());
		Assert.Equal(0, GameState.GetLastPage());
		Saved("currentGrass", 460);
		Assert.Equal(40, GameState.GetGrassForNextUnlock());
		Saved("currentGrass", 499);
		Assert.Equal(9, GameState.GetLastPage());
		Saved("currentGrass", 500);
		Assert.Equal(10, GameState.GetLastPage());
		Assert.Equal(0, GameState.GetGrassForNextUnlock());
	}

	[Fact]
	public void StatsAddSetAndClear()
	{
		// SetGrass(37) stores 185, five times its argument, and adding -175 leaves 10. Coins go
		// 300 - 50 = 250 before SetCoins overwrites them.
		GameState.SetGrass(37);
		Assert.Equal(185, GameState.GetCurrent("Grass"));
		Assert.Equal(10, GameState.AddGrass(-175));
		GameState.AddCoins(300);
		Assert.Equal(250, GameState.AddCoins(-50));
		GameState.SetCoins(7);
		Assert.Equal(7, GameState.GetCurrent("coins"));
		// A stat never written reads -1. fxvol reads 0.5 until set and is stored under the
		// soundvol key. ClearAll brings coins back to 0 and fxvol back to 0.5.
		Assert.Equal(-1, GameState.GetCurrent("lives"));
		Assert.Equal(0.5f, GameState.GetCurrentFloat("fxvol"));
		GameState.SetCurrentFloat("fxvol", 0.2f);
		Assert.Equal(0.2f, PlayerPrefs.GetFloat("soundvol"));
		GameState.ClearAll();
		Assert.Equal(0, GameState.GetCurrent("coins"));
		Assert.Equal(0.5f, GameState.GetCurrentFloat("fxvol"));
	}

	[Fact]
	public void TheIntroShowsOnceAndANewPageOnlyAfterOneWasShown()
	{
		// The first call reports the intro as due and the second does not, so the call itself
		// records that it was shown.
		Assert.True(GameState.ShowIntroComic());
		Assert.False(GameState.ShowIntroComic());
		Saved("currentGrass", 100);
		// No new page is reported at 100 grass, either before or after UpdateLastPageShown.
		// Raising grass to 150 then reports page 3.
		Assert.Equal(-1, GameState.ShowNewHeroPage());
		GameState.UpdateLastPageShown();
		Assert.Equal(-1, GameState.ShowNewHeroPage());
		Saved("currentGrass", 150);
		Assert.Equal(3, GameState.ShowNewHeroPage());
	}

	[Fact]
	public void PowerupsTrapsAndEnemiesUnlockWithProgress()
	{
		// With no grass there are no powerups or traps, and only enemy 0. At 200 grass there are
		// four powerups, two traps and enemies 0, 1 and 5 in that order. At 450 there are nine
		// powerups, four traps and six enemies.
		Assert.Equal(0, WorldSky.GetAvailablePowerups().length);
		Assert.Equal(0, WorldSky.GetAvailableTraps().length);
		Assert.Equal(new object[] { 0 }, Items(WorldSky.GetAvailableEnemies()));
		Saved("currentGrass", 200);
		Assert.Equal(new object[] { "bigshot", "coinsx2", "magnetcoin", "trippleshot" }, Items(WorldSky.GetAvailablePowerups()));
		Assert.Equal(new object[] { "spickes", "stick" }, Items(WorldSky.GetAvailableTraps()));
		Assert.Equal(new object[] { 0, 1, 5 }, Items(WorldSky.GetAvailableEnemies()));
		Saved("currentGrass", 450);
		Assert.Equal(9, WorldSky.GetAvailablePowerups().length);
		Assert.Equal(4, WorldSky.GetAvailableTraps().length);
		Assert.Equal(new object[] { 0, 1, 5, 3, 2, 4 }, Items(WorldSky.GetAvailableEnemies()));
	}

	/// <summary>
	/// Copies the UnityScript array into an object array so Assert.Equal can compare it item by
	/// item and in order.
	/// </summary>
	static object[] Items(UnityScript.Lang.Array array)
	{
		return Enumerable.Range(0, array.length).Select(i => array[i]).ToArray();
	}

	[Fact]
	public void StringKeysAreNotReadyBeforeStartThenReadMissingKeysAsNotFound()
	{
		MainMenu();
		// Before the component's first frame GetValue gives not_ready. After a wait it returns the
		// loaded texts, a missing key comes back as the key followed by NOT_FOUND, and an
		// unsupported language leaves en_US in place.
		StringKeys keys = new GameObject("Keys").AddComponent<StringKeys>();
		Assert.Equal("not_ready", keys.GetValue("loading"));
		Wait(0.1f);
		Assert.Equal("Loading ...", keys.GetValue("loading"));
		Assert.Equal("nokey: NOT_FOUND", keys.GetValue("nokey"));
		keys.SetLanguage("fr_FR");
		Assert.Equal("en_US", StringKeys.CurrentLan);
	}

	[Fact]
	public void OnlyASpanishMachineGetsSpanish()
	{
		Saved("ShownIntro", 1);
		// An unknown system language stores en_US, and a stored es_AR wins on an English machine
		// at the next start.
		Start("MainMenu", language: SystemLanguage.Unknown);
		Assert.Equal("en_US", PlayerPrefs.GetString("lan"));
		Saved("lan", "es_AR");
		Start("MainMenu");
		Wait(0.1f);
		Assert.Equal("despegar", Text("TakeOffText"));
	}
}

/// <summary>The main menu's branches: dialogs, links, heroes, cheats, settings and the gallery.</summary>
public class MenuRulesTests : Play
{
	[Fact]
	public void TheVeryFirstStartOpensTheIntroComicAndLaterStartsDoNot()
	{
		// Without ShownIntro the first start goes from the splash to the comic; the flag that
		// start leaves makes the second start go to the menu.
		Start();
		Wait(3.2f);
		Assert.Equal("Comic", Scene);
		Start();
		Wait(3.2f);
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void EscapeTogglesTheExitAlertWhichBlocksTapsAndNoClosesAndYesQuits()
	{
		MainMenu();
		// While ExitAlert is up, taps on a social link and on heroes do nothing: no URL opens and
		// the main regions stay active. After exitno closes the alert, a social tap logs OpenURL,
		// and exityes sets Engine.quit.
		Host.Press("Escape");
		Wait(0.1f);
		Assert.True(Find("ExitAlert").activeInHierarchy);
		Tap("twitter");
		Tap("heroes");
		Wait(1);
		Assert.DoesNotContain(Engine.log, l => l.StartsWith("OpenURL"));
		Assert.True(Find("MainRegions").activeInHierarchy);
		Tap("exitno");
		Assert.False(Find("ExitAlert").activeInHierarchy);
		Tap("facebook");
		Assert.Contains("OpenURL https://www.facebook.com/examplegame", Engine.log);
		Host.Press("Escape");
		Wait(0.1f);
		Tap("exityes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void TapsDuringAMoveAreIgnoredAndRReturnsToMain()
	{
		MainMenu();
		// Heroes is tapped while the camera is still moving to settings, so the tap is ignored and
		// settings stays active; R then returns to the main regions.
		Tap("settings");
		Tap("heroes");
		Wait(1.5f);
		Assert.True(Find("SettingsRegions").activeInHierarchy);
		Assert.False(Find("HerosRegions").activeInHierarchy);
		Host.Press("R");
		Wait(1);
		Assert.True(Find("MainRegions").activeInHierarchy);
		Assert.False(Find("SettingsRegions").activeInHierarchy);
	}

	[Fact]
	public void ALockedHeroShowsLockedAndAnUnpaidOneCannotDeploy()
	{
		// At 50 grass the cow is unlocked and the llama shows its locked sprite; the selected pick
		// is white and the others are dimmed to red 0.5. The cow costs more than the 50 coins, so
		// the cross shows, the coin text turns red, and deploy stays in the menu with the coins
		// unchanged.
		MainMenu(grass: 50, coins: 50);
		Tap("heroes");
		Wait(1);
		SpriteRenderer[] picks = Get<HeroesSelectorController>("HeroesSelector").objects;
		Assert.Equal("hero_cow", picks[1].sprite.name);
		Assert.Equal("hero_locked_llama", picks[2].sprite.name);
		Assert.Equal(Color.white, picks[0].material.color);
		Assert.Equal(0.5f, picks[1].material.color.r);
		Tap("llama");
		Wait(0.1f);
		Assert.Equal("Locked", Text("HeroName"));
		Assert.True(Find("HeroLocked").activeInHierarchy);
		Assert.True(Find("DeployCross").activeInHierarchy);
		Assert.Equal(Color.white, picks[2].material.color);
		Tap("cow");
		Wait(0.1f);
		Assert.Equal("cow", Text("HeroName"));
		Assert.True(Find("DeployCross").activeInHierarchy);
		Assert.Equal(Color.red, Get<TextMesh>("CurrentCoinsBg").color);
		Assert.Equal(2.4f, Get<Renderer>("DataBar").bounds.size.x, 3);
		Tap("deploy");
		Wait(3);
		Assert.Equal("MainMenu", Scene);
		Assert.Equal(50, GameState.GetCurrent("coins"));
		Tap("cancel");
		Wait(1);
		Assert.True(Find("MainRegions").activeInHierarchy);
	}

	[Fact]
	public void CheatsCountOnlyQuickTapsAndTwentyFiveInHeroOrderGiveFullProgress()
	{
		MainMenu();
		Tap("heroes");
		Wait(1);
		// Nine taps, a 2.1 second pause and a tenth tap give no coins, so the pause resets the
		// count. Twenty-five taps cycling the ten heroes in order give 100 percent.
		for (int i = 0; i < 9; i++) Tap("CoinsCheat");
		Wait(2.1f);
		Tap("CoinsCheat");
		Assert.Equal(0, GameState.GetCurrent("coins"));
		string[] heroes = { "sheep", "cow", "llama", "goat", "zebra", "giraffe", "buffalo", "hippo", "elephant", "unicorn" };
		for (int i = 0; i < 25; i++) Tap(heroes[i % 10]);
		Wait(0.1f);
		Assert.Equal(100, GameState.GetGrassPercentage());
	}

	[Fact]
	public void SettingsCancelRestoresAndResetAsksThenClearsAndReloads()
	{
		MainMenu(coins: 500);
		Tap("settings");
		Wait(1.5f);
		// Settings opens with english in the selected color and the sound slider at 0.5. Cancel
		// undoes the changes made before it: the Spanish pick and the dragged sound slider, which
		// plays a sample.
		Assert.Equal(Get<SettingsController>("SettingsController").SelectedColor, Get<SpriteRenderer>("english").color);
		Assert.Equal(0.5f, Get<Slider>("SoundSlider").GetSliderPercent(), 3);
		Tap("spanish");
		Host.Down("SoundSlider", -1.5f, 0);
		Wait(0.1f);
		Assert.True(Get<AudioSource>("SettingsSound").isPlaying);
		Host.Up("SoundSlider");
		Tap("cancel");
		Wait(0.1f);
		Assert.Equal("en_US", StringKeys.CurrentLan);
		Assert.Equal(0.5f, GameState.GetCurrentFloat("fxvol"));
		Wait(1);
		Tap("settings");
		Wait(1.5f);
		// Reset opens SettingsAlert, which blocks the save tap. resetno closes it, while resetyes
		// clears the coins and reloads MainMenu, the second load in the log.
		Tap("resetgame");
		Assert.True(Find("SettingsAlert").activeInHierarchy);
		Tap("save");
		Assert.True(Find("SettingsRegions").activeInHierarchy);
		Tap("resetno");
		Assert.False(Find("SettingsAlert").activeInHierarchy);
		Tap("resetgame");
		Tap("resetyes");
		Wait(0.1f);
		Assert.Equal(0, GameState.GetCurrent("coins"));
		Assert.Equal(2, Engine.log.Count(l => l == "LoadLevel MainMenu"));
	}

	[Fact]
	public void ALockedPowerShowsTheLockedModalAndANewPowerOpensByItself()
	{
		MainMenu(grass: 100);
		// At 100 grass trippleshot is locked and bigshot is unlocked but not the newest, so
		// neither shows the PuNew badge. With ShowNewLastPower set, the next menu start opens the
		// newest power, coinsx2, by itself and clears the flag.
		Tap("trippleshot");
		Assert.Equal(English("pu_title_locked"), Text("PuTitle"));
		Assert.False(Find("PuNew").activeInHierarchy);
		Tap("PuClose");
		Tap("bigshot");
		Wait(0.1f);
		Assert.Equal(English("pu_title_bigshot"), Text("PuTitle"));
		Assert.False(Find("PuNew").activeInHierarchy);
		GameState.ShowNewLastPower = true;
		Start("MainMenu");
		Wait(0.1f);
		Assert.True(Find("PuModal").activeInHierarchy);
		Assert.Equal(English("pu_title_coinsx2"), Text("PuTitle"));
		Assert.False(GameState.ShowNewLastPower);
	}

	[Fact]
	public void FromHalfwayTheProgressLabelSitsOverTheBar()
	{
		// At 60 percent the label moves onto the bar, 0.1 inside its end, with its background 0.11
		// inside, unlike the 0.65 outside offset at 20 percent.
		MainMenu(grass: 300);
		Assert.Equal("60%", Text("GrassPercentage"));
		float end = Get<SpriteRenderer>("GrassBar").bounds.max.x;
		Assert.Equal(end - 0.1f, Find("GrassPercentage").transform.position.x, 3);
		Assert.Equal(end - 0.11f, Find("GrassPercentageBg").transform.position.x, 3);
	}
}
