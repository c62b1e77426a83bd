/*
 * Plays the splash and the main menu through the shared Play helpers. Each test starts from saved
 * PlayerPrefs, then taps, presses or drags named objects and advances time. Assertions read scene
 * names, active regions, text meshes, camera values and the engine log. Several tests check that
 * values written through GameState or PlayerPrefs survive a scene load or a restart.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 9, 22 and 23: the splash, the main menu and what it keeps.</summary>
public class MenuTests : Play
{
	[Fact]
	public void SplashLoadsTheMainMenuAfterThreeSeconds()
	{
		// ShownIntro skips the intro comic, so the splash leads to the menu; the 2.9 and 0.2
		// second waits bracket the three-second load.
		Saved("ShownIntro", 1);
		Start();
		Wait(2.9f);
		Assert.Equal("Splash", Scene);
		Wait(0.2f);
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void TappingHeroesZoomsThereAndEscapeReturnsToMain()
	{
		MainMenu();
		Tap("heroes");
		Wait(1);
		Assert.True(Find("HerosRegions").activeInHierarchy);
		Assert.False(Find("MainRegions").activeInHierarchy);
		// The heroes view zooms the orthographic camera from size 5 to 4 and moves it to x -4.5;
		// escape restores size 5 without opening ExitAlert.
		Assert.Equal(4, Camera.main.orthographicSize, 2);
		Assert.Equal(-4.5f, Camera.main.transform.position.x, 2);
		Host.Press("Escape");
		Wait(1);
		Assert.True(Find("MainRegions").activeInHierarchy);
		Assert.Equal(5, Camera.main.orthographicSize, 2);
		Assert.False(Find("ExitAlert").activeInHierarchy);
	}

	[Fact]
	public void DeployingAnUnlockedHeroPaysItsCostAndLoadsTheWorld()
	{
		MainMenu(grass: 50, coins: 150);
		Tap("heroes");
		Wait(1);
		// Before a pick the cost reads free. Tapping cow shows its cost of 100 while the coins
		// still read 000150, and deploying pays it: 150 - 100 = 50.
		Assert.Equal("free", Text("HeroCost"));
		Tap("cow");
		Wait(0.1f);
		Assert.Equal("cow", Text("HeroName"));
		Assert.Equal("- 100", Text("HeroCost"));
		Assert.Equal("000150", Text("CurrentCoins"));
		Assert.Equal("cow", PlayerPrefs.GetString("selectedHero"));
		Tap("deploy");
		Wait(4);
		Assert.Equal("World", Scene);
		Assert.Equal(50, GameState.GetCurrent("coins"));
	}

	[Fact]
	public void TenMoreTapsOnAHeroSetProgressToItsIndexAndReload()
	{
		MainMenu();
		Tap("heroes");
		Wait(1);
		// The first tap selects goat and the next ten count as the cheat. Goat sits at index 3 of
		// the hero order, giving 30 percent, and the reload makes MainMenu load twice.
		for (int i = 0; i < 11; i++) Tap("goat");
		Wait(0.1f);
		Assert.Equal(30, GameState.GetGrassPercentage());
		Assert.Equal(2, Engine.log.Count(l => l == "LoadLevel MainMenu"));
	}

	[Fact]
	public void SpanishSwitchesEveryTextAndTheMusicSliderSetsTheSavedVolume()
	{
		MainMenu();
		Tap("settings");
		Wait(1.5f);
		Tap("spanish");
		Wait(0.1f);
		Assert.Equal("configurar", Text("SettingsText"));
		Assert.Equal("despegar", Text("TakeOffText"));
		// Dragging the music slider to 1.5 sets full volume; save then writes musicvol 1 and lan
		// es_AR and returns to the main regions.
		Host.Down("MusicSlider", 1.5f, 0);
		Wait(0.2f);
		Host.Up("MusicSlider");
		Wait(0.1f);
		Assert.Equal(1, Get<SettingsController>("SettingsController").MusicObject.volume, 2);
		Tap("save");
		Wait(1);
		Assert.Equal(1, GameState.GetCurrentFloat("musicvol"), 2);
		Assert.Equal("es_AR", PlayerPrefs.GetString("lan"));
		Assert.True(Find("MainRegions").activeInHierarchy);
	}

	[Fact]
	public void TappingTheNewestPowerOpensItsModalWithTheBadgeAndCloseHidesIt()
	{
		MainMenu(grass: 100);
		Tap("coinsx2");
		Wait(0.1f);
		Assert.True(Find("PuModal").activeInHierarchy);
		Assert.Equal(English("pu_title_coinsx2"), Text("PuTitle"));
		Assert.Equal(English("pu_desc_coinsx2"), Text("PuDesc"));
		Assert.True(Find("PuNew").activeInHierarchy);
		Tap("PuClose");
		Assert.False(Find("PuModal").activeInHierarchy);
	}

	[Fact]
	public void TheProgressBarGrowsFromItsLeftEdgeWithTheLabelBesideItsEnd()
	{
		MainMenu(grass: 100);
		// 100 grass is 20 percent, so the bar, starting at x -6, is 0.8 wide; the arrow sits on
		// its end and the label 0.65 past it.
		Assert.Equal("20%", Text("GrassPercentage"));
		Bounds bar = Get<SpriteRenderer>("GrassBar").bounds;
		Assert.Equal(-6, bar.min.x, 3);
		Assert.Equal(0.8f, bar.size.x, 3);
		Assert.Equal(bar.max.x, Find("GrassArrow").transform.position.x, 3);
		Assert.Equal(bar.max.x + 0.65f, Find("GrassPercentage").transform.position.x, 3);
	}

	[Fact]
	public void ASpanishMachineGetsSpanishTextsOnFirstStart()
	{
		Saved("ShownIntro", 1);
		Start("MainMenu", language: SystemLanguage.Spanish);
		Wait(0.1f);
		Assert.Equal("es_AR", PlayerPrefs.GetString("lan"));
		Assert.Equal("despegar", Text("TakeOffText"));
	}

	[Fact]
	public void MusicFadesInToTheStoredVolumeAndTheStoryFadesItOutBehindTheLoadingScreen()
	{
		Saved("musicvol", 0.3f);
		MainMenu();
		Wait(4);
		// The music fades up to musicvol 0.3 within four seconds. Tapping story fades it down
		// while the Loading sprite fades in, before the comic loads.
		Assert.InRange(Find("Music").GetComponent<AudioSource>().volume, 0.3f, 0.32f);
		Assert.Equal(0, Get<SpriteRenderer>("Loading").color.a, 2);
		Tap("story");
		Wait(1);
		Assert.InRange(Find("Music").GetComponent<AudioSource>().volume, 0, 0.2f);
		Assert.InRange(Get<SpriteRenderer>("Loading").color.a, 0.5f, 1);
		Wait(1.1f);
		Assert.Equal("Comic", Scene);
	}

	[Fact]
	public void CoinsFromTheCheatAreKeptAcrossARestart()
	{
		MainMenu();
		Tap("heroes");
		Wait(1);
		// Ten quick taps give 1000 coins, shown zero-padded to six digits and read back after
		// restarting the menu.
		for (int i = 0; i < 10; i++) Tap("CoinsCheat");
		Assert.Equal("001000", Text("CurrentCoins"));
		Start("MainMenu");
		Assert.Equal(1000, GameState.GetCurrent("coins"));
	}

	[Fact]
	public void OneGameSoundsSurvivesSceneLoadsAndGivesEachClipItsVolume()
	{
		Saved("soundvol", 0.6f);
		MainMenu();
		GameSounds sounds = GameSounds.current;
		Tap("story");
		Wait(2.2f);
		Assert.Equal("Comic", Scene);
		// The GameSounds object is the same instance after the comic loads and the only active
		// one; with soundvol 0.6 its clips play at 0.3 and 0.2.
		Assert.Same(sounds, GameSounds.current);
		Assert.True(sounds);
		Assert.Single(All("GameSounds"));
		Assert.Equal(0.3f, sounds.volumeOf("windBlow"), 3);
		Assert.Equal(0.2f, sounds.volumeOf("chicken"), 3);
	}
}
