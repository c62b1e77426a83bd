using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the example's host: its scenes, frames and input. Each test has its own
/// PlayerPrefs file and a fresh engine.
/// </summary>
public abstract class Play : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

	protected Play()
	{
		Engine.output = TextWriter.Null;
		Engine.errorOutput = TextWriter.Null;
		UnityEngine.Random.generator = new System.Random(7);
		GameState.AdsCounter = 0;
		GameState.ShowNewLastPower = false;
		Time.timeScale = 1;
		PlayerPrefs.path = prefs;
	}

	public void Dispose()
	{
		File.Delete(prefs);
	}

	/// <summary>Progress stored before the game starts.</summary>
	protected static void Saved(string key, object value)
	{
		if (value is int) PlayerPrefs.SetInt(key, (int)value);
		else if (value is float) PlayerPrefs.SetFloat(key, (float)value);
		else PlayerPrefs.SetString(key, (string)value);
		PlayerPrefs.Save();
	}

	/// <summary>Starts the game at the splash, or in the named scene as LoadLevel opens it.</summary>
	protected void Start(string scene = null, RuntimePlatform platform = RuntimePlatform.LinuxPlayer, SystemLanguage language = SystemLanguage.English)
	{
		PlayerPrefs.Save();
		Host.Start(platform, language, prefs);
		if (scene == null) return;
		Engine.LoadLevel(Engine.scenes.FindIndex(s => s.Key == scene));
		Wait(0.1f);
	}

	/// <summary>The main menu of a player who has seen the intro comic.</summary>
	protected void MainMenu(int grass = 0, int coins = 0)
	{
		Saved("ShownIntro", 1);
		Saved("currentGrass", grass);
		Saved("currentCoins", coins);
		Start("MainMenu");
	}

	/// <summary>The world; from 2 grass on, without the tutorial.</summary>
	protected void World(int grass = 2, RuntimePlatform platform = RuntimePlatform.LinuxPlayer)
	{
		Saved("ShownIntro", 1);
		Saved("currentGrass", grass);
		Start("World", platform);
	}

	protected static void Wait(float seconds) { Host.Wait(seconds); }
	protected static void Tap(string name) { Host.Tap(name); }
	protected static GameObject Find(string name) { return Host.Find(name); }
	protected static T Get<T>(string name) where T : Component { return Host.Find(name).GetComponent<T>(); }
	protected static string Text(string name) { return Get<TextMesh>(name).text; }
	protected static string Scene { get { return Application.loadedLevelName; } }
	protected static HeroController Hero { get { return Get<HeroController>("Hero"); } }

	/// <summary>The active scene objects of that name.</summary>
	protected static GameObject[] All(string name)
	{
		return Engine.sceneObjects.Where(o => o.name == name && o.activeInHierarchy).ToArray();
	}

	protected static string English(string key) { return (string)new LanguagesHash().GetLanguage("en_US")[key]; }

	/// <summary>Flies at the target with the propeller held (and the gun, when shooting), aiming the mouse at it every few frames, until done.</summary>
	protected static bool Chase(Func<GameObject> target, bool shoot, Func<bool> done, float seconds = 30)
	{
		Host.Press("Fire2");
		if (shoot) Host.Press("Fire1");
		for (float t = 0; t < seconds && !done(); t += 0.05f)
		{
			GameObject o = target();
			if (o) Host.Mouse(o.transform.position);
			Wait(0.05f);
		}
		Host.Release("Fire2");
		if (shoot) Host.Release("Fire1");
		Wait(Host.FrameTime);
		return done();
	}

	/// <summary>Keeps the hero flying about the world's centre while time passes, until done.</summary>
	protected static bool Hover(float seconds, Func<bool> done = null)
	{
		return Chase(() => Find("ItemsFactory"), false, done ?? (() => false), seconds);
	}

	/// <summary>Shoots the nearest shield open and collects its grass.</summary>
	protected static void CollectOneGrass()
	{
		Hover(1.1f);
		HeroController hero = Hero;
		float before = hero.grass;
		GameObject shield = All("Shield(Clone)").OrderBy(s => (s.transform.position - hero.transform.position).magnitude).First();
		GameObject grass = shield.GetComponent<ShieldController>().grass;
		Assert.True(Chase(() => shield, true, () => !shield.GetComponent<Renderer>().enabled), "the shield breaks");
		Assert.True(Chase(() => grass, false, () => hero.grass > before), "the grass is collected");
	}
}
