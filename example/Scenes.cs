/*
 * Registers the game's four scenes with the engine in build order and, when the engine loads one,
 * builds it from Build's helpers and the game's components, linked through their public fields.
 * Each builder first makes the prefabs, which stay out of the scene to be cloned, then the live
 * objects, pools and factories that hold them. Objects that are referred to are made before the
 * objects that refer to them, so a component that needs several objects, such as CameraZoom or
 * HeroController, is set up near the end. The two layer constants are shared: Register sets their
 * collision rules, and World puts the hero and the shot prefab on them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static Build;

/// <summary>
/// The scenes the game loads, in build order, each composed from the game's own components as the
/// engine would load it from its scene file, with blank placeholder art.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Layer indices for the hero and the shot prefab; Register uses them to turn off 2D collisions
	/// between the two and among shots.
	/// </summary>
	public const int HeroLayer = 8, BallLayer = 9;

	/// <summary>
	/// The list position of each entry is its level index, so Engine.LoadLevel(0) in Host.Start
	/// opens Splash; changing the order of the Adds changes which scene each index loads.
	/// </summary>
	public static void Register()
	{
		// Cleared first because Host.Start calls Register on every start; without it a second
		// start would leave eight entries, and indices would point at the wrong builders.
		Engine.scenes.Clear();
		Engine.scenes.Add(new KeyValuePair<string, Action>("Splash", Splash));
		Engine.scenes.Add(new KeyValuePair<string, Action>("MainMenu", MainMenu));
		Engine.scenes.Add(new KeyValuePair<string, Action>("Comic", Comic));
		Engine.scenes.Add(new KeyValuePair<string, Action>("World", World));
		// The project's layer collision matrix: shots pass through the hero and each other.
		Physics2D.IgnoreLayerCollision(HeroLayer, BallLayer);
		Physics2D.IgnoreLayerCollision(BallLayer, BallLayer);
	}

	/// <summary>
	/// Only a main camera and the splash art; CameraZoomPsycho gets the three renderers. The blocks
	/// sit at z 1 and 2, further from the camera at z -10 than the logo at 0.
	/// </summary>
	static void Splash()
	{
		Camera("Main Camera", 0, 0, 5, "MainCamera");
		GameObject splash = Make("Splash", null, 0, 0);
		CameraZoomPsycho psycho = splash.AddComponent<CameraZoomPsycho>();
		psycho.Logo = Sprite("Logo", splash, 0, 0, 4, 2).GetComponent<SpriteRenderer>();
		psycho.BlocksA = Sprite("BlocksA", splash, 0, 0, 18, 10, 1).GetComponent<SpriteRenderer>();
		psycho.BlocksB = Sprite("BlocksB", splash, 0, 0, 18, 10, 2).GetComponent<SpriteRenderer>();
	}

	/// <summary>
	/// Builds the main, heroes and settings screens under one camera, which zooms between them; the
	/// shared services and music come first so later components can use them.
	/// </summary>
	static void MainMenu()
	{
		Services();
		MusicController music = Music();
		// At z -9 the loading sprite is one unit in front of the camera at z -10, closer than
		// anything else in this scene.
		LoadingController loading = Loading(null, 0, 0, -9);

		// Children are placed relative to this root, so the bar at local x 2 lands at world x -4
		// and the arrow at local x 4 lands at world x -2.
		GameObject barRoot = Make("GrassBarController", null, -6, 3.6f);
		GrassBarController grassBar = barRoot.AddComponent<GrassBarController>();
		grassBar.GrassBar = Sprite("GrassBar", barRoot, 2, 0, 4, 0.3f);
		grassBar.Arrow = Sprite("GrassArrow", barRoot, 4, -0.4f, 0.3f, 0.3f).transform;
		Text("GrassPercentage", barRoot, 4, 0.4f);
		Text("GrassPercentageBg", barRoot, 4, 0.4f, null, 0.1f);

		// Main screen: its three regions are parts of the main picture, and a tap zooms into one.
		GameObject picture = Sprite("MainPicture", null, 0, 0, 17.8f, 10, 1);
		GameObject mainRegions = Make("MainRegions", null, 0, 0);
		// Target sets tags to just the main tag; this overwrite gives heroes and settings the
		// extra "region" tag, while story keeps only "story".
		Target("heroes", mainRegions, -4.5f, 0, 8, 8, "heroes").GetComponent<Tagger>().tags = new[] { "region", "heroes" };
		Target("settings", mainRegions, 5, 2.5f, 6, 4, "settings").GetComponent<Tagger>().tags = new[] { "region", "settings" };
		Target("story", mainRegions, 5, -2.5f, 6, 4, "story");
		Text("StoryLabel", mainRegions, 5, -2.5f, "main_comic", -0.5f);
		foreach (string link in new[] { "twitter", "facebook", "website" })
			Button(link, mainRegions, link == "twitter" ? -7 : link == "facebook" ? -6 : -5, -4.5f, 0.8f, 0.8f, link, -1).AddComponent<BrowserTapButton>();
		GameObject takeOff = Sprite("TakeOff", null, -4.5f, -3, 3, 1, -0.5f);
		Text("TakeOffText", takeOff, 0, 0, "main_takeoff", -0.1f);
		GameObject settingsLabel = Sprite("SettingsLabel", null, 5, 2.5f, 3, 1, -0.5f);
		Text("SettingsText", settingsLabel, 0, 0, "main_settings", -0.1f);

		// The alert starts inactive and its yes and no buttons are its children, so they only
		// reach touches while it is shown.
		GameObject exitAlert = Off(Sprite("ExitAlert", null, 0, 0, 8, 4, -2));
		Text("ExitText", exitAlert, 0, 0.2f, "main_exit", -0.1f);
		Button("exityes", exitAlert, -0.2f, -0.25f, 0.2f, 0.2f, "exityes", -0.5f).AddComponent<MainTapExit>();
		Button("exitno", exitAlert, 0.2f, -0.25f, 0.2f, 0.2f, "exitno", -0.5f).AddComponent<MainTapExit>();

		// At z -3 the power-up modal sits in front of the exit alert at z -2.
		GameObject puModal = Off(Sprite("PuModal", null, 0, 0, 1, 1, -3));
		PowerupModalController modal = puModal.AddComponent<PowerupModalController>();
		modal.Title = Text("PuTitle", puModal, 0, 1.5f, null, -0.1f);
		modal.Desc = Text("PuDesc", puModal, 0, 0.5f, null, -0.1f);
		modal.PowerUp = Sprite("PuImage", puModal, 0, -1, 1, 1, -0.1f).GetComponent<SpriteRenderer>();
		modal.PowerLocked = new Sprite("power_locked");
		modal.PowerNew = Text("PuNew", puModal, 1, -1, "pu_new", -0.2f).gameObject;
		modal.PowerNewBg = Sprite("PuNewBg", puModal, 1, -1, 1, 0.5f, -0.15f);
		Button("PuClose", puModal, 3, 2, 0.6f, 0.6f, "close", -0.5f).AddComponent<ModalTapClose>().ModalParent = puModal;

		// The loop below reads powers[0] to powers[8], so GetPowerUps must return at least nine
		// names or it throws.
		string[] powers = GameState.GetPowerUps();
		GameObject powersRoot = Make("PowersSelector", mainRegions, 0, 4.4f, -1);
		PowersSelectorController powersSelector = powersRoot.AddComponent<PowersSelectorController>();
		powersSelector.objects = new SpriteRenderer[9];
		for (int j = 0; j < 9; j++)
		{
			// Icons are spaced 0.6 apart from local x -3: j 0 at -3, j 8 at 1.8, under the
			// selector root at y 4.4.
			GameObject tap = Button(powers[j], powersRoot, -3 + j * 0.6f, 0, 0.5f, 0.5f, powers[j]);
			tap.AddComponent<PowerupTap>();
			powersSelector.objects[j] = tap.GetComponent<SpriteRenderer>();
		}
		// Sprite names are "power_" plus each power name, in the same order as objects, so index j
		// of each array is the same power.
		powersSelector.sprites = Sprites(Array.ConvertAll(powers, p => "power_" + p));
		powersSelector.locked = new Sprite("power_locked");
		powersSelector.PuModal = puModal;
		powersSelector.ExitAlert = exitAlert;

		// Heroes screen: the picks, deploy and cancel, the hero model and its info.
		GameObject herosRegions = Make("HerosRegions", null, 0, 0, -1);
		GameObject selectorRoot = Make("HeroesSelector", herosRegions, 0, 0);
		HeroesSelectorController selector = selectorRoot.AddComponent<HeroesSelectorController>();
		selector.isTakeOffSelect = true;
		selector.objects = new SpriteRenderer[10];
		// Heroes() gives ten prefabs in GameState's order; each pick is named after its hero, at x
		// -11 + 1.3·i, from -11 for i 0 to 0.7 for i 9.
		GameObject[] heroes = Heroes();
		for (int i = 0; i < 10; i++)
		{
			GameObject pick = Target(heroes[i].name, selectorRoot, -11 + i * 1.3f, 3, 1, 1, heroes[i].name);
			pick.AddComponent<HeroCheatTap>();
			selector.objects[i] = pick.GetComponent<SpriteRenderer>();
		}
		// Both sprite arrays follow the heroes' order, so index i in objects, sprites and locked
		// is the same hero.
		selector.sprites = Sprites(Array.ConvertAll(heroes, h => "hero_" + h.name));
		selector.locked = Sprites(Array.ConvertAll(heroes, h => "hero_locked_" + h.name));
		selector.ExitAlert = exitAlert;
		selector.PuModal = puModal;
		// The settings screen also has a target named "cancel"; Host.Find returns the active one
		// first, then any.
		Target("deploy", herosRegions, 1.5f, -3.3f, 2, 1, "deploy");
		Target("cancel", herosRegions, -10.5f, -3.3f, 2, 1, "cancel");
		Sprite("HeroGUIBg", herosRegions, -4.5f, -0.5f, 4, 3, 1);

		GameObject aim = Make("Aim", null, 0, 10);
		aim.AddComponent<AimController>().isGUIStatic = true;
		GameObject heroGUI = Make("HeroGUI", null, -4.5f, -0.5f);
		HeroController heroCtrl = heroGUI.AddComponent<HeroController>();
		heroCtrl.Heros = heroes;
		heroCtrl.aim = aim;
		// These fallback stats equal the first hero's (life 100, damage 1, weight 10, coins drop
		// 1); cost is left at its default.
		HeroData defaults = heroGUI.AddComponent<HeroData>();
		defaults.life = 100;
		defaults.damage = 1;
		defaults.weight = 10;
		defaults.coinsdrop = 1;
		// Kinematic with gravity scale 0, so physics does not move the menu hero.
		Body(heroGUI, 1, 0, true);

		GameObject heroInfo = Make("HeroInfo", null, 0, 0, -1);
		// The two arrays are parallel; bar b is at local y 1.5 − 0.6·b, giving 1.5, 0.9, 0.3 and
		// -0.3.
		string[] bars = { "HeroLife", "HeroDamage", "HeroWeight", "HeroCoins" };
		string[] barKeys = { "heros_life", "heros_damage", "heros_weight", "heros_loot" };
		for (int b = 0; b < 4; b++)
		{
			GameObject bar = Make(bars[b], heroInfo, -1.5f, 1.5f - 0.6f * b);
			Sprite("DataBar", bar, 1, 0, 2, 0.25f);
			Text(bars[b] + "Label", bar, -0.8f, 0, barKeys[b]);
		}
		Text("HeroCost", heroInfo, -1, -1.2f);
		Text("HeroName", heroInfo, -4.5f, -2.5f);
		Text("CurrentCoins", heroInfo, -1, -2);
		Text("CurrentCoinsBg", heroInfo, -1, -2, null, 0.1f);
		GameObject heroLocked = Sprite("HeroLocked", heroInfo, -4.5f, -0.5f, 2, 2, -0.5f);
		GameObject deployCross = Sprite("DeployCross", heroInfo, 1.5f, -3.3f, 1, 1, -1);
		GameObject coinsCheat = Button("CoinsCheat", heroInfo, -1, -2, 2, 0.5f, "coins", -1);
		// Its HeroInfoCtrl field is set at the end, once the CameraZoom exists.
		CoinsCheats cheats = coinsCheat.AddComponent<CoinsCheats>();

		// Settings screen: languages, the two volume sliders, save, cancel and the reset question.
		GameObject settingsRegions = Make("SettingsRegions", null, 0, 0, -1);
		GameObject english = Target("english", settingsRegions, 2.5f, 3.8f, 1.2f, 0.5f, "english");
		GameObject spanish = Target("spanish", settingsRegions, 4, 3.8f, 1.2f, 0.5f, "spanish");
		Target("resetgame", settingsRegions, 7.3f, 3.8f, 1.6f, 0.5f, "resetgame");
		Target("save", settingsRegions, 7.3f, 1, 1.6f, 0.5f, "save");
		Target("cancel", settingsRegions, 2.7f, 1, 1.6f, 0.5f, "cancel");
		// Each slider is a bar centred at x 5; see SettingsSlider for its knob.
		Slider musicSlider = SettingsSlider("MusicSlider", settingsRegions, 3);
		Slider soundSlider = SettingsSlider("SoundSlider", settingsRegions, 2.2f);
		// Inactive at first; its yes and no targets are its children, so they only take taps while
		// it is shown.
		GameObject settingsAlert = Off(Sprite("SettingsAlert", settingsRegions, 5, 2.5f, 1, 1, -1));
		Text("ResetText", settingsAlert, 0, 0.5f, "settings_reset_alert", -0.1f);
		Target("resetyes", settingsAlert, -0.8f, -0.5f, 1, 0.5f, "resetyes", -0.5f);
		Target("resetno", settingsAlert, 0.8f, -0.5f, 1, 0.5f, "resetno", -0.5f);

		GameObject settingsRoot = Make("SettingsController", null, 0, 0);
		SettingsController settings = settingsRoot.AddComponent<SettingsController>();
		settings.EnglishButton = english.GetComponent<SpriteRenderer>();
		settings.SpanishButton = spanish.GetComponent<SpriteRenderer>();
		settings.SelectedColor = new Color(1, 0.8f, 0, 1);
		// The settings screen gets its own music and sound sources, apart from the Music object
		// made by Music().
		settings.MusicGM = Make("SettingsMusic", settingsRoot, 0, 0);
		settings.MusicObject = settings.MusicGM.AddComponent<AudioSource>();
		settings.MusicObject.clip = new AudioClip("music");
		settings.PuchSoundGM = Make("SettingsSound", settingsRoot, 0, 0);
		settings.PuchSound = settings.PuchSoundGM.AddComponent<AudioSource>();
		settings.PuchSound.clip = new AudioClip("sample");
		settings.musicSlider = musicSlider;
		settings.soundSlider = soundSlider;

		// The camera comes last because CameraZoom needs most of the objects built above; it also
		// carries the TouchInput for every target in this scene.
		Camera camera = Camera("Main Camera", 0, 0, 5, "MainCamera");
		Touches(camera);
		CameraZoom zoom = camera.gameObject.AddComponent<CameraZoom>();
		zoom.TakeOffObj = takeOff;
		zoom.SettingsObj = settingsLabel;
		zoom.MainMenu = picture.GetComponent<SpriteRenderer>();
		zoom.MainRegions = mainRegions;
		zoom.HerosRegions = herosRegions;
		zoom.SettingsRegions = settingsRegions;
		zoom.SettingsAlert = settingsAlert;
		zoom.SettingsCtrl = settings;
		zoom.ExitAlert = exitAlert;
		zoom.HeroGUI = heroGUI;
		zoom.HeroInfo = heroInfo;
		zoom.HeroLocked = heroLocked;
		zoom.MainInfo = picture;
		zoom.Aim = aim;
		zoom.BackMusic = music;
		zoom.GrassBarController = grassBar;
		zoom.DeployCross = deployCross;
		zoom.LoadingCtrl = loading;
		zoom.PuModal = puModal;
		// Closes the loop left open at the coins cheat: it now points to the zoom controller.
		cheats.HeroInfoCtrl = zoom;
	}

	/// <summary>
	/// The knob is made under the parent, not under the bar, so the bar's 3 × 0.2 scale does not
	/// stretch it; it starts at x 3.5, the left end of a bar 3 wide centred at 5.
	/// </summary>
	static Slider SettingsSlider(string name, GameObject parent, float y)
	{
		GameObject bar = Sprite(name, parent, 5, y, 3, 0.2f);
		// A 3D BoxCollider, since TouchInput casts rays with Physics, not Physics2D, on the
		// Default layer.
		bar.AddComponent<BoxCollider>();
		Slider slider = bar.AddComponent<Slider>();
		slider.knob = Sprite(name + "Knob", parent, 3.5f, y, 0.3f, 0.3f, -0.2f).transform;
		return slider;
	}

	/// <summary>
	/// The comic has one camera tagged MainCamera; the controls are its children, so they stay on
	/// screen while CameraPageMove scrolls it between y -15 and 0.
	/// </summary>
	static void Comic()
	{
		Services();
		MusicController music = Music();
		Camera camera = Camera("GUI", 0, 0, 5, "MainCamera");
		GameObject cam = camera.gameObject;
		Touches(camera);
		CameraPageMove pageMove = cam.AddComponent<CameraPageMove>();
		pageMove.dragSpeed = 1;
		pageMove.minY = -15;
		pageMove.maxY = 0;
		// Positions under the camera are local; z 4 puts the arrow at world z -6, in front of the
		// pages at z 1.
		pageMove.scrollArrow = Off(Sprite("ScrollArrow", cam, 8, 0, 0.5f, 1, 4));
		LoadingController loading = Loading(cam, 0, 0, 2);

		GameObject controlsRoot = Make("ComicControls", null, 0, 0);
		ComicControls controls = controlsRoot.AddComponent<ComicControls>();
		controls.guiCamera = camera;
		controls.BackMusic = music;
		controls.LoadingCtrl = loading;
		controls.bg = Sprite("ControlsBg", cam, 0, -4.5f, 20, 1.2f, 4.5f);
		controls.prev = Button("back", cam, -8, -4.5f, 1, 0.8f, "back", 4);
		controls.next = Button("forward", cam, 8, -4.5f, 1, 0.8f, "forward", 4);
		GameObject exit = Button("exit", cam, 8.5f, 4.8f, 0.8f, 0.8f, "exit", 4);
		// Back, forward and exit all report to the same ComicControls.
		foreach (GameObject tap in new[] { controls.prev, controls.next, exit })
			tap.AddComponent<ComicControlsTap>().ComicCtrl = controls;
		// The page number and its background share a spot; the background is 0.1 further away.
		controls.pageNbos = new[] { Text("PageNumber", cam, 0, -4.5f, null, 4), Text("PageNumberBg", cam, 0, -4.5f, null, 4.1f) };
		controls.pageNbosObj = Array.ConvertAll(controls.pageNbos, t => t.gameObject);

		GameObject comicRoot = Make("Comic", null, 0, 0);
		ComicController comic = comicRoot.AddComponent<ComicController>();
		comic.pages = new GameObject[11];
		// Eleven page prefabs, Page1 to Page11, each 20 × 30 centred at y -7.5, so each spans y
		// 7.5 down to -22.5.
		for (int i = 0; i < 11; i++) comic.pages[i] = Prefab(Sprite("Page" + (i + 1), null, 0, -7.5f, 20, 30, 1));
		comic.guiCamera = camera;
		comic.controls = controls;
		comic.pageMove = pageMove;
		// Starts inactive at y -15.5, just below the camera's lowest scroll stop at -15.
		comic.getMore = Off(Sprite("GetMore", null, 0, -15.5f, 4, 1, -1));
		controls.Comic = comicRoot;
	}

	/// <summary>
	/// Builds the play world: prefabs first, then the hero, cameras, interface, tutorial, pools,
	/// factories and spawners that use them.
	/// </summary>
	static void World()
	{
		Services();
		Music();

		// Prefabs: shots, coins, grass and shields, enemies and what they shoot, clouds, power-ups and traps.
		GameObject ball = Tag(Sprite("Ball", null, 0, 0, 0.5f, 0.5f), "ball");
		// On BallLayer, so shots pass through the hero and each other, as set up in Register.
		ball.layer = BallLayer;
		ball.AddComponent<Ball>().sprites = Sprites("ball_blue", "ball_violet", "ball_green", "ball_yellow");
		Body(ball);
		Circle(ball, 0.5f);
		Prefab(ball);
		GameObject split = Make("BallSplit", null, 0, 0);
		split.AddComponent<ParticleSystem>();
		split.AddComponent<BallSplitController>();
		Prefab(split);
		GameObject coin = Tag(Sprite("Coin", null, 0, 0, 0.4f, 0.4f), "coin");
		coin.AddComponent<CoinController>().lifeTime = 8;
		coin.AddComponent<Animator>();
		Body(coin, 1, 0, true);
		Circle(coin, 0.5f, true);
		Prefab(coin);
		// A prefab that holds the coin prefab; grass and every enemy get this same object as their
		// Coins.
		GameObject coins = Make("Coins", null, 0, 0);
		coins.AddComponent<SpacialCreator>().StarItem = coin;
		Prefab(coins);

		GameObject healthBar = Make("ShieldHealth", null, 0, 0);
		Sprite("Bar", healthBar, 0, 0, 1, 0.15f);
		Prefab(healthBar);
		GameObject shield = Tag(Sprite("Shield", null, 0, 0, 1.2f, 1.2f), "shield");
		shield.AddComponent<ShieldController>().HealthBar = healthBar;
		Body(shield);
		Circle(shield, 0.5f);
		Particles("ShieldExplode", shield);
		Particles("ShieldBreaks", shield);
		Prefab(shield);
		GameObject grass = Tag(Sprite("Grass", null, 0, 0, 0.8f, 0.8f), "grass");
		grass.AddComponent<GrassController>().Coins = coins;
		Circle(grass, 0.5f, true);
		Prefab(grass);

		Rigidbody2D egg = Body(Sprite("Egg", null, 0, 0, 0.3f, 0.3f), 10);
		egg.gameObject.AddComponent<DoveEggController>().lifeTime = 3;
		Circle(egg.gameObject, 0.5f);
		Prefab(egg.gameObject);
		Rigidbody2D pin = Body(Sprite("Pin", null, 0, 0, 0.3f, 0.1f), 5);
		pin.gameObject.AddComponent<HummingPinController>().lifeTime = 3;
		Circle(pin.gameObject, 0.5f);
		Prefab(pin.gameObject);
		GameObject oval = Sprite("OwlOval", null, 0, 0, 0.5f, 0.5f);
		oval.AddComponent<OwlOvalController>().lifeTime = 3;
		Body(oval);
		Circle(oval, 0.5f);
		Prefab(oval);

		GameObject chicken = Enemy("Chicken", coins);
		chicken.AddComponent<ChickenController>().maxSpeed = 3;
		DoveController dove = Enemy("Dove", coins).AddComponent<DoveController>();
		dove.maxSpeed = 3;
		dove.shootDistance = 6;
		dove.Egg = egg;
		dove.speed = 6;
		HummingController humming = Enemy("Humming", coins).AddComponent<HummingController>();
		humming.maxSpeed = 4;
		humming.shootDistance = 6;
		humming.Pin = pin;
		humming.speed = 6;
		// Only the bat gets a trigger collider, so it overlaps rather than bumps.
		GameObject bat = Enemy("Bat", coins, true);
		bat.AddComponent<BatController>().timeSucking = 2;
		Off(Particles("Blood", bat).gameObject);
		OwlController owl = Enemy("Owl", coins).AddComponent<OwlController>();
		owl.shootDistance = 6;
		owl.speed = 6;
		owl.fireRate = 1;
		owl.owlSprites = Sprites("owl_oval_a", "owl_oval_b");
		owl.OwlOval = oval;
		CrowController crow = Enemy("Crow", coins).AddComponent<CrowController>();
		crow.maxSpeed = 4;
		crow.moveWait = 1;
		crow.shootDistance = 5;

		// One shock prefab, used by both the rays power-up and the electric trap.
		GameObject shock = Make("ElectricShock", null, 0, 0);
		shock.AddComponent<LineRenderer>();
		ElectricShockController shockCtrl = shock.AddComponent<ElectricShockController>();
		shockCtrl.rayMaterialHero = new Material { name = "ray_hero" };
		shockCtrl.rayMaterialCloud = new Material { name = "ray_cloud" };
		Prefab(shock);

		// Components are attached by index, not by name, so reordering GetPowerUps changes which
		// name gets which behaviour; the loop also needs at least nine names.
		string[] powerNames = GameState.GetPowerUps();
		GameObject[] powers = new GameObject[9];
		for (int p = 0; p < 9; p++) powers[p] = Make(powerNames[p], null, 0, 0);
		powers[0].AddComponent<BigShoot>().lifeTime = 10;
		CoinsMultiplier x2 = powers[1].AddComponent<CoinsMultiplier>();
		x2.multiplier = 2;
		x2.lifeTime = 10;
		powers[2].AddComponent<CoinsMagnet>().lifeTime = 10;
		// The magnet, rays and grass-discover power-ups get a trigger circle of radius 5.
		Circle(powers[2], 5, true);
		powers[3].AddComponent<TripleShoot>().lifeTime = 10;
		CoinsMultiplier x3 = powers[4].AddComponent<CoinsMultiplier>();
		x3.multiplier = 3;
		x3.lifeTime = 10;
		powers[5].AddComponent<SpriteRenderer>();
		powers[5].AddComponent<HeroShield>().lifeTime = 10;
		// Of the nine power-ups, only the rays one is tagged "powerup".
		HeroRays rays = Tag(powers[6], "powerup").AddComponent<HeroRays>();
		rays.lifeTime = 10;
		rays.ElectricShock = shock;
		Circle(powers[6], 5, true);
		powers[7].AddComponent<TimeStop>().lifeTime = 10;
		powers[8].AddComponent<GrassDiscover>().lifeTime = 10;
		Circle(powers[8], 5, true);
		foreach (GameObject power in powers) Prefab(power);

		GameObject spikes = Tag(Sprite("Spikes", null, 0, 0, 1.5f, 0.5f), "cloudtrap");
		spikes.AddComponent<SpikeController>().damage = 10;
		Body(spikes);
		Box(spikes, 1, 1);
		GameObject stick = Tag(Sprite("Stick", null, 0, 0, 0.3f, 1.5f), "cloudtrap");
		stick.AddComponent<StickController>();
		Box(stick, 1, 1, true);
		GameObject bomb = Tag(Sprite("Bomb", null, 0, 0, 0.8f, 0.8f), "cloudtrap");
		Body(bomb);
		Box(bomb, 1, 1, true);
		// The blast is a child of the bomb, so it belongs to the bomb prefab and is cloned with
		// it.
		GameObject blast = Make("BombBlast", bomb, 0, 0);
		blast.AddComponent<Animator>();
		blast.AddComponent<BombController>().damage = 20;
		Circle(blast, 1, true);
		GameObject electric = Tag(Sprite("Electric", null, 0, 0, 0.8f, 0.8f), "cloudtrap");
		ElectricController electricCtrl = electric.AddComponent<ElectricController>();
		electricCtrl.damage = 10;
		electricCtrl.ElectricShock = shock;
		Circle(electric, 1.5f, true);
		GameObject[] traps = { spikes, stick, bomb, electric };
		foreach (GameObject trap in traps) Prefab(trap);

		GameObject cloud = Tag(Sprite("Cloud", null, 0, 0, 3, 1.5f), "cloud");
		cloud.AddComponent<CloudController>().sprites = Sprites("cloud_a", "cloud_b", "cloud_c");
		Body(cloud);
		Box(cloud, 1, 1, true);
		Prefab(cloud);
		GameObject powerCloud = Tag(Sprite("CloudPowerup", null, 0, 0, 3, 1.5f), "cloudpowerup");
		CloudPowerupController powerCloudCtrl = powerCloud.AddComponent<CloudPowerupController>();
		powerCloudCtrl.sprites = Sprites(Array.ConvertAll(powerNames, p => "cloud_" + p));
		powerCloudCtrl.Powerups = powers;
		Particles("ShieldExplode", powerCloud);
		Body(powerCloud);
		Box(powerCloud, 1, 1, true);
		Prefab(powerCloud);
		// The trap cloud takes the plain "cloud" tag, unlike the power-up cloud's "cloudpowerup".
		GameObject trapCloud = Tag(Sprite("CloudTrap", null, 0, 0, 3, 1.5f), "cloud");
		CloudTrapController trapCloudCtrl = trapCloud.AddComponent<CloudTrapController>();
		trapCloudCtrl.sprites = Sprites(Array.ConvertAll(GameState.GetTraps(), t => "cloud_" + t));
		trapCloudCtrl.Traps = traps;
		Body(trapCloud);
		Box(trapCloud, 1, 1, true);
		Prefab(trapCloud);

		GameObject joystick = Make("MobileJoystick", null, 0, 0, 5);
		MobileJoystick joystickCtrl = joystick.AddComponent<MobileJoystick>();
		GameObject stickAxe = Sprite("Stick", joystick, 0, 0, 3, 3);
		stickAxe.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
		joystickCtrl.AxeControl = stickAxe.AddComponent<MobileJoystickAxe>();
		joystickCtrl.AxeControl.knob = Sprite("Knob", stickAxe, 0, 0, 0.3f, 0.3f, -0.1f).transform;
		joystickCtrl.FireButton = JoystickButton("FireButton", joystick, "fire", 0.9f);
		joystickCtrl.PropellerButton = JoystickButton("PropellerButton", joystick, "propeller", 0.75f);
		stickAxe.AddComponent<BoxCollider>();
		// Stick, propeller and fire buttons sit at viewport x 0.15, 0.75 and 0.9, all at viewport
		// height 0.25, five units from the camera.
		stickAxe.AddComponent<ViewportAncle>().viewportPosition = new Vector3(0.15f, 0.25f, 5);
		Prefab(joystick);

		GameObject explosion = Make("Explosion", null, 0, 0);
		explosion.AddComponent<ParticleSystem>();
		Prefab(explosion);
		GameObject healthLine = Sprite("HealthLine", null, 0, 0);
		Prefab(healthLine);
		// The 13-unit block matches the grid's blockSize of 13 below; at z 40 it lies behind the
		// world.
		GameObject block = Sprite("BgBlock", null, 0, 0, 13, 13, 40);
		block.AddComponent<SortingLayer>().SortingLayerName = "Background";
		Prefab(block);

		// The world: hero, aim, camera, pools, factories and spawners.
		GameObject hero = Tag(Make("Hero", null, 0, 0), "hero");
		hero.layer = HeroLayer;
		GameObject aim = Tag(Make("Aim", null, 3, 0), "aim");
		AimController aimCtrl = aim.AddComponent<AimController>();
		GameObject aimSprite = Sprite("AimSprite", null, 3, 0, 0.5f, 0.5f, 5);

		// Body(hero, 1, 1) gives the hero a dynamic body with gravity scale 1, which the camera
		// follows.
		Camera camera = Camera("Main Camera", 0, 0, 5, "MainCamera");
		CameraFollow follow = camera.gameObject.AddComponent<CameraFollow>();
		follow.target = hero.transform;
		follow.targetBody = Body(hero, 1, 1);
		follow.distance = 10;
		follow.width = 0;
		follow.height = 0;
		follow.zooming = true;
		follow.thisCamera = camera;
		follow.isMain = true;
		camera.gameObject.AddComponent<Shake>();
		Touches(camera);

		aimCtrl.NewMobileJoystick = joystick;
		aimCtrl.aimSprite = aimSprite;
		aimCtrl.aimCamera = camera;
		aimCtrl.repeatFreezePeriod = 2;

		// The interface camera sits at x 1000, far from the play area, so the interface sprites
		// placed there are seen only by it; it is untagged, so Camera.main stays the world camera.
		Camera gui = Camera("GUI", 1000, 0, 5);
		GameObject guiRoot = gui.gameObject;
		Touches(gui);
		LoadingController loading = Loading(guiRoot, 0, 0, 2);
		// 18 × 10 overlays cover the height of 10 units that an orthographic size of 5 shows.
		GameObject backDrop = Off(Sprite("BackDrop", null, 1000, 0, 18, 10, -4));
		GameObject hurt = Off(Sprite("Hurt", null, 1000, 0, 18, 10, -3));
		GameObject timeEffect = Off(Sprite("TimeEffect", null, 1000, 0, 18, 10, -3));

		HeroController heroCtrl = hero.AddComponent<HeroController>();
		heroCtrl.maxSpeed = 10;
		heroCtrl.aim = aim;
		heroCtrl.Heros = Heroes();
		heroCtrl.Explosion = explosion;
		heroCtrl.hurtEffect = hurt;
		heroCtrl.timeEffect = timeEffect;
		Circle(hero, 0.5f);
		Explode explode = hero.AddComponent<Explode>();
		explode.guiCamera = gui;
		explode.backDrop = backDrop;
		explode.modalPosition = new Vector3(0.5f, 0.5f, 5);

		// At x 1008 it sits on the interface camera's side of the world, right of that camera's
		// centre at 1000.
		GameObject pauseButton = Button("Pause", null, 1008, 4.5f, 0.6f, 0.6f, "pause");
		PauseController pause = pauseButton.AddComponent<PauseController>();
		pause.guiCamera = gui;
		pause.viewportPosition = new Vector3(0.95f, 0.92f, 10);
		pause.backDrop = backDrop;
		pause.modalPosition = new Vector3(0.5f, 0.5f, 5);
		// Both modals share the hero, pause button and loading links and differ only in their
		// title and buttons.
		pause.modal = Modal("PauseModal", heroCtrl, pause, gui, pauseButton, loading, "pause_title",
			new[] { "resume", "retry", "exit" }, new[] { "pause_resume", "endgame_retry", "pause_godown" });
		explode.modal = Modal("EndModal", heroCtrl, pause, gui, pauseButton, loading, "endgame_title",
			new[] { "retry", "exit" }, new[] { "endgame_retry", "endgame_continue" });

		HeroHealth health = Make("HeroHealth", guiRoot, 0, 0, 10).AddComponent<HeroHealth>();
		health.heroController = heroCtrl;
		health.guiCamera = gui;
		health.size = 0.2f;
		health.Line = healthLine;
		TextMesh coinsText = Text("CoinsCounter", null, 1000, 0, null, 0);
		HeroCoins heroCoins = coinsText.gameObject.AddComponent<HeroCoins>();
		heroCoins.hero = hero;
		heroCoins.guiCamera = gui;
		heroCoins.viewportPosition = new Vector3(0.12f, 0.93f, 10);
		coinsText.gameObject.AddComponent<MeshSortingLayer>();

		// The tutorial decides, before the factories start, whether it runs.
		GameObject tutorialRoot = Make("Tutorial", guiRoot, 0, 0, 9);
		TutorialController tutorial = tutorialRoot.AddComponent<TutorialController>();
		tutorial.guiCamera = camera;
		tutorial.HeroCtrl = heroCtrl;
		tutorial.AimCtrl = aimCtrl;
		tutorial.LifeCtrl = health;
		tutorial.Steps = new GameObject[6];
		// Six inactive steps, each with a text keyed "tuto_" plus its number; only steps 3 and 5
		// get an OK button.
		for (int s = 0; s < 6; s++)
		{
			tutorial.Steps[s] = Off(Sprite("Step" + s, tutorialRoot, 0, 2.5f, 8, 2));
			Text("StepText" + s, tutorial.Steps[s], 0, 0, "tuto_" + s, -0.1f);
			if (s == 3 || s == 5) Button("OK", tutorial.Steps[s], 0, -0.3f, 0.2f, 0.3f, "ok", -0.2f).AddComponent<TutorialTapOK>().Tutorial = tutorial;
		}

		GameObject grassLeft = Make("GrassLeft", guiRoot, 0, 0, 10);
		GrassLeftController left = grassLeft.AddComponent<GrassLeftController>();
		left.guiCamera = gui;
		left.heroCtrl = heroCtrl;
		left.msg = Make("GrassLeftMsg", grassLeft, 0, 3.5f);
		left.msg.AddComponent<ViewportAncle>().viewportPosition = new Vector3(0.5f, 0.85f, 10);
		Text("GrassLeftLabel", left.msg, 0, 0, "grass_left");
		left.quantity = Text("GrassLeftQuantity", left.msg, 1.5f, 0);
		heroCtrl.LeftGrass = left;

		// Shot, split and coin pools may grow beyond their first size.
		Pool("ShootPool", ball, 20, true);
		Pool("BallSplitPool", split, 10, true);
		Pool("CoinsPool", coin, 60, true);
		foreach (GameObject enemy in new[] { chicken, dove.gameObject, humming.gameObject, bat, owl.gameObject, crow.gameObject })
			Pool(enemy.name + "Pool", enemy, 6, false).lazyLoad = true;

		ItemsFactory items = Make("ItemsFactory", null, 0, 0).AddComponent<ItemsFactory>();
		items.from = new Vector2(-20, -20);
		items.to = new Vector2(20, 20);
		items.Shield = shield;
		items.Grass = grass;
		tutorial.GrassCtrl = items;

		EnemySpawmerInit spawners = Make("EnemySpawmerInit", null, 0, 0).AddComponent<EnemySpawmerInit>();
		spawners.heroCtrl = heroCtrl;
		spawners.Spawmers = new GameObject[4];
		for (int k = 0; k < 4; k++)
		{
			// Spawners sit at the four corners: k 0 (-20, 20), 1 (20, 20), 2 (-20, -20), 3 (20,
			// -20); all start inactive.
			spawners.Spawmers[k] = Off(Make("Spawner" + k, null, k % 2 == 0 ? -20 : 20, k < 2 ? 20 : -20));
			spawners.Spawmers[k].AddComponent<EnemySpawmer>();
		}
		tutorial.EnemySpawmerCtrl = spawners;

		// Clouds start at x -30; the destroyer at x 30 has a trigger box 60 tall, reaching y -30
		// to 30, which covers the spawn range of -20 to 20.
		CloudFactory clouds = Make("CloudFactory", null, -30, 0).AddComponent<CloudFactory>();
		clouds.CloudPool = Pool("CloudPool", cloud, 5, true);
		clouds.CloudPowerUpPool = Pool("CloudPowerupPool", powerCloud, 5, true);
		clouds.CloudTrapPool = Pool("CloudTrapPool", trapCloud, 5, true);
		clouds.minY = -20;
		clouds.maxY = 20;
		clouds.forceMin = 2;
		clouds.forceMax = 4;
		clouds.spawmTime = 4;
		GameObject destroyer = Make("CloudDestroyer", null, 30, 0);
		Box(destroyer, 2, 60, true);
		destroyer.AddComponent<CloudDestroyerController>();

		BgGridCreator grid = Make("Background", null, 0, 0, 40).AddComponent<BgGridCreator>();
		grid.BlockBG = block;
		// A 4 × 4 grid of 13-unit blocks covers 52 × 52 units.
		grid.gridSize = new Vector2(4, 4);
		grid.blockSize = 13;
	}

	/// <summary>
	/// Every enemy is tagged "enemy", drops from the shared coins prefab and has mass 20 and radius
	/// 0.4; it returns the prefab.
	/// </summary>
	static GameObject Enemy(string name, GameObject coins, bool trigger = false)
	{
		GameObject enemy = Tag(Sprite(name, null, 0, 0, 1, 1), "enemy");
		EnemyController ctrl = enemy.AddComponent<EnemyController>();
		ctrl.Coins = coins;
		enemy.AddComponent<LookingTarget>();
		enemy.AddComponent<Animator>();
		Body(enemy, 20);
		Circle(enemy, 0.4f, trigger);
		Particles("Plumes", enemy);
		return Prefab(enemy);
	}

	/// <summary>
	/// A joystick button with a 3D collider for touches, held at viewport x and height 0.25; type
	/// names its action.
	/// </summary>
	static MobileJoystickButton JoystickButton(string name, GameObject joystick, string type, float x)
	{
		GameObject o = Sprite(name, joystick, 0, 0, 1.5f, 1.5f);
		o.AddComponent<BoxCollider>();
		o.AddComponent<ViewportAncle>().viewportPosition = new Vector3(x, 0.25f, 5);
		MobileJoystickButton button = o.AddComponent<MobileJoystickButton>();
		button.type = type;
		return button;
	}

	/// <summary>
	/// A GameObjectFactory that starts with amount clones of prefab; grow sets whether it may make
	/// more.
	/// </summary>
	static GameObjectFactory Pool(string name, GameObject prefab, int amount, bool grow)
	{
		GameObjectFactory pool = Make(name, null, 0, 0).AddComponent<GameObjectFactory>();
		pool.pooledObject = prefab;
		pool.pooledAmmount = amount;
		pool.willGrow = grow;
		return pool;
	}

	/// <summary>
	/// An inactive modal on the interface camera's side at x 1000; buttons and keys are parallel,
	/// one text key per button.
	/// </summary>
	static GameObject Modal(string name, HeroController hero, PauseController pause, Camera gui, GameObject pauseButton,
		LoadingController loading, string title, string[] buttons, string[] keys)
	{
		GameObject modal = Off(Make(name, null, 1000, 0, -5));
		PauseModalController ctrl = modal.AddComponent<PauseModalController>();
		ctrl.HeroController = hero;
		ctrl.PauseController = pause;
		ctrl.guiCamera = gui;
		ctrl.pauseButton = pauseButton;
		ctrl.LoadingCtrl = loading;
		Text(name + "Title", modal, 0, 2, title);
		for (int i = 0; i < buttons.Length; i++)
		{
			// End-modal buttons are renamed "End" plus their name, so Host.Find can tell them from
			// the pause modal's retry and exit; the tag stays the plain name.
			string buttonName = name == "EndModal" ? "End" + buttons[i] : buttons[i];
			// Buttons run down from y 1 in steps of 1.2: 1, -0.2, -1.4.
			GameObject button = Button(buttonName, modal, 0, 1 - i * 1.2f, 3, 0.8f, buttons[i], -0.5f);
			button.AddComponent<PauseModalTap>();
			Text(buttonName + "Label", button, 0, 0, keys[i], -0.1f);
		}
		return modal;
	}
}
