/*
 * Runs the world scene end to end and checks its gameplay: touch and mouse input, hero stats and
 * flight, the shot pool, grass, coins, enemies, damage and death, powerups, traps, pause, the
 * tutorial and the scene helpers. Each test calls World() first, sometimes with a platform, a
 * saved hero or a grass count. It then drives input through Host, lets time pass with Wait or
 * Hover, and asserts on components it looks up by object name. Static state such as Time.timeScale
 * and AdsController.current is read only after that test's own World call.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 11 to 21 and 24: the world level.</summary>
public class WorldTests : Play
{
	[Fact]
	public void AFingerOnAJoystickButtonPressesItAndSlidingOffReleasesIt()
	{
		World(platform: RuntimePlatform.Android);
		MobileJoystickButton fire = Get<MobileJoystickButton>("FireButton");
		Host.Down("FireButton");
		Wait(0.1f);
		Assert.True(fire.pressed);
		// The finger is still down here, only moved 3 units off the button, so pressed must
		// already be false: release follows position, not lifting.
		Host.Move("FireButton", 0, 3);
		Wait(0.1f);
		Assert.False(fire.pressed);
		Host.Up("FireButton");
		Wait(0.1f);
		// Once the button sits on Scenes.HeroLayer, a fresh touch must leave it unpressed.
		Find("FireButton").layer = Scenes.HeroLayer;
		Host.Down("FireButton");
		Wait(0.1f);
		Assert.False(fire.pressed);
	}

	[Fact]
	public void OnTheDesktopTheAimFollowsTheMouseAndTheButtonsShootAndPropelWhileHeld()
	{
		World();
		AimController aim = Get<AimController>("Aim");
		Host.Mouse("Hero", 4, 2);
		Host.Press("Fire1");
		Host.Press("Fire2");
		Wait(0.1f);
		Vector3 hero = Find("Hero").transform.position;
		Assert.True(aim.isShooting);
		Assert.True(aim.isProppeling);
		// This matches the 4-unit x offset passed to Host.Mouse, with one unit of slack either
		// side.
		Assert.InRange(aim.transform.position.x - hero.x, 3, 5);
		Host.Release("Fire1");
		Host.Release("Fire2");
		Wait(0.1f);
		Assert.False(aim.isShooting);
		Assert.False(aim.isProppeling);
	}

	[Fact]
	public void OnAndroidTheJoystickPropellerFliesAndFireShoots()
	{
		World(platform: RuntimePlatform.Android);
		AimController aim = Get<AimController>("Aim");
		Assert.True(Find("MobileJoystick(Clone)").activeInHierarchy);
		// With the stick held right at 1.2 for half a second, the hero's x velocity must pass 1.
		// Swapping propeller for fire then flips both flags, so only one of them is true at a
		// time.
		Host.Down("Stick", 1.2f, 0);
		Host.Down("PropellerButton");
		Wait(0.5f);
		Assert.True(aim.isProppeling);
		Assert.False(aim.isShooting);
		Assert.True(Hero.rigidbody2D.velocity.x > 1);
		Host.Up("PropellerButton");
		Host.Down("FireButton");
		Wait(0.2f);
		Assert.True(aim.isShooting);
		Assert.False(aim.isProppeling);
		Assert.NotEmpty(All("Ball(Clone)"));
	}

	[Fact]
	public void TheSelectedHeroFliesWithItsStatsUpToMaxSpeedAndTheCameraFollows()
	{
		// The saved hero choice must be set before World() so the scene builds goat. Its values
		// are checked below: mass and gravity scale 1.3, propeller force 26 and gun fireMass 1.5.
		Saved("selectedHero", "goat");
		World();
		HeroController hero = Hero;
		Assert.NotNull(Find("goat(Clone)"));
		Assert.Equal(1.3f, hero.rigidbody2D.mass, 3);
		Assert.Equal(1.3f, hero.rigidbody2D.gravityScale, 3);
		Assert.Equal(26, hero.forceProppeler, 3);
		Assert.Equal(1.5f, Get<Gun>("Gun").fireMass, 3);
		Host.Mouse("Hero", 5, 0);
		Host.Press("Fire2");
		Wait(2);
		Assert.InRange(hero.rigidbody2D.velocity.magnitude, 5, 10.5f);
		Assert.True(hero.transform.position.x > 5);
		Camera camera = Camera.main;
		Assert.InRange(camera.orthographicSize, 9, 10);
		// The camera's x follows the hero but is capped so its right edge stays at 26. For
		// example, size 9.5 and aspect 1.6 cap x at 26 - 15.2 = 10.8.
		Assert.Equal(System.Math.Min(hero.transform.position.x, 26 - camera.orthographicSize * camera.aspect), camera.transform.position.x, 1);
		// In Euler terms, 320 to 340 is a 20 to 40 degree clockwise tilt of the head.
		Assert.InRange(Find("head").transform.localRotation.eulerAngles.z, 320, 340);
		Assert.Equal("000000", Text("CoinsCounter"));
		// The counter picks up the " [x2]" suffix only on a later frame, which is why the wait
		// follows.
		hero.coinsBy2 = true;
		Wait(0.05f);
		Assert.Equal("000000 [x2]", Text("CoinsCounter"));
	}

	[Fact]
	public void ShotsFlyFromThePoolToTheAimAndGoBackAfterTheirLifetime()
	{
		World();
		Host.Mouse("Hero", 5, 0);
		Host.Press("Fire1");
		Wait(0.05f);
		// After 0.05 s of firing there is exactly one ball, fast and of mass 1. Under the big-shot
		// powerup the mass becomes 3.
		GameObject ball = All("Ball(Clone)").Single();
		Assert.True(ball.rigidbody2D.velocity.x > 30);
		Assert.Equal(1, ball.rigidbody2D.mass);
		string colour = ball.GetComponent<Ball>().currentSprite.name;
		Assert.Contains(colour, new[] { "ball_blue", "ball_violet", "ball_green", "ball_yellow" });
		Host.Release("Fire1");
		Wait(1.1f);
		Assert.False(ball.activeSelf);
		// The spent ball is deactivated, not destroyed. Twenty objects named Ball(Clone) stay in
		// the scene.
		Assert.Equal(20, Engine.sceneObjects.Count(o => o.name == "Ball(Clone)"));
	}

	[Fact]
	public void BreakingAShieldFreesItsGrassAndCollectingItCountsAndDropsCoins()
	{
		World();
		CollectOneGrass();
		Assert.Equal(1, Hero.grass);
		// A single collected grass leaves "22" on the counter and drops five coins. Chasing the
		// first coin must raise Hero.coins.
		Assert.Equal("22", Text("GrassLeftQuantity"));
		Assert.Equal(5, All("Coin(Clone)").Length);
		Assert.True(Chase(() => All("Coin(Clone)").FirstOrDefault(), false, () => Hero.coins >= 1));
	}

	[Fact]
	public void SpawnersRunOnceGrassRisesAndAHitEnemyDiesAtItsLifeDroppingCoins()
	{
		World();
		CollectOneGrass();
		// Hover waits up to 6 s until a chicken spawns.
		Assert.True(Hover(6, () => All("Chicken(Clone)").Any()));
		GameObject chicken = All("Chicken(Clone)").First();
		EnemyController enemy = chicken.GetComponent<EnemyController>();
		Assert.Equal(2, enemy.life);
		Assert.True(Chase(() => chicken, true, () => enemy.life < 2 || enemy.isDead));
		// The chicken starts with life 2, so one hit leaves 1. That hit also plays a tinted
		// BallSplit particle.
		Assert.Equal(1, enemy.life);
		ParticleSystem split = All("BallSplit(Clone)").Last().GetComponent<ParticleSystem>();
		Assert.True(split.isPlaying);
		Assert.NotEqual(Color.white, split.startColor);
		Assert.True(Chase(() => chicken, true, () => enemy.isDead));
		Assert.True(All("Coin(Clone)").Length > 0);
		Wait(1);
		// Within a second of dying, the chicken is deactivated.
		Assert.False(chicken.activeSelf);
	}

	[Fact]
	public void HitsTakeLifeUntilTheHeroExplodesAndTheEndModalStopsTime()
	{
		World();
		CollectOneGrass();
		Assert.True(Hover(6, () => All("Chicken(Clone)").Any()));
		HeroController hero = Hero;
		GameObject chicken = All("Chicken(Clone)").First();
		Chase(() => chicken, false, () => hero.currentLife < hero.life, 20);
		// One chicken contact drops currentLife to 80. A frame later the health line reads 0.2 red
		// and 0.8 green.
		Assert.Equal(80, hero.currentLife);
		Assert.True(Find("Hurt").activeInHierarchy);
		Wait(0.05f);
		Color border = All("HealthLine(Clone)").First().GetComponent<Renderer>().material.color;
		Assert.Equal(0.8f, border.g, 2);
		Assert.Equal(0.2f, border.r, 2);
		// At zero life the jetpack hides and the head is unparented. After 3.1 s the end modal
		// shows with timeScale 0, and Endretry reloads World with timeScale back at 1.
		Chase(() => chicken, false, () => hero.currentLife <= 0, 60);
		Assert.False(Find("jetpack").activeInHierarchy);
		Assert.Null(Find("head").transform.parent);
		Wait(3.1f);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Find("EndModal").activeInHierarchy);
		Tap("Endretry");
		Wait(0.1f);
		Assert.Equal("World", Scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TouchingAPowerupCloudGivesItsPowerForItsLifetime()
	{
		// With 30 grass, one CloudPowerup appears within 4.1 s. Touching it sets isBigShoot and
		// deactivates the cloud, and the power is gone 10 s later.
		World(grass: 30);
		AimController aim = Get<AimController>("Aim");
		Hover(4.1f);
		GameObject cloud = All("CloudPowerup(Clone)").Single();
		Assert.True(Chase(() => cloud, false, () => aim.isBigShoot, 20));
		Wait(0.2f);
		Assert.False(cloud.activeSelf);
		Host.Mouse("Hero", 5, 0);
		Host.Press("Fire1");
		Wait(0.05f);
		Assert.Equal(3, All("Ball(Clone)").Last().rigidbody2D.mass);
		Wait(10);
		Assert.False(aim.isBigShoot);
	}

	[Fact]
	public void TrapCloudsCarrySpikesThatHurtOnContact()
	{
		World(grass: 50);
		Hover(4.1f);
		GameObject spikes = All("Spikes(Clone)").Single();
		HeroController hero = Hero;
		Assert.True(Chase(() => spikes, false, () => hero.currentLife < hero.life, 20));
		// A spike contact costs 10 life, compared with 20 for a chicken.
		Assert.Equal(90, hero.currentLife);
	}

	[Fact]
	public void PauseStopsTimeAndMusicUntilResume()
	{
		World(platform: RuntimePlatform.Android);
		// Tapping takes effect at once, with no wait. While paused, the "pause" banner is listed
		// and the joystick, pause button and music are off.
		Tap("Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Find("PauseModal").activeInHierarchy);
		Assert.False(Find("Pause").activeInHierarchy);
		Assert.False(Find("MobileJoystick(Clone)").activeInHierarchy);
		Assert.False(Find("Music").GetComponent<AudioSource>().isPlaying);
		Assert.False(Camera.main.GetComponent<AudioSource>().isPlaying);
		Assert.Contains("pause", AdsController.current.banners);
		Tap("resume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Find("PauseModal").activeInHierarchy);
		Assert.True(Find("Pause").activeInHierarchy);
		Assert.True(Find("MobileJoystick(Clone)").activeInHierarchy);
		Assert.True(Find("Music").GetComponent<AudioSource>().isPlaying);
		Assert.DoesNotContain("pause", AdsController.current.banners);
	}

	[Fact]
	public void TheTutorialWalksThroughItsSixSteps()
	{
		// With 0 grass the tutorial opens at Step0. The first grass appears only after 10.1 s.
		World(grass: 0);
		HeroController hero = Hero;
		Assert.True(Find("Step0").activeInHierarchy);
		Assert.Empty(All("Grass(Clone)"));
		Hover(10.1f);
		GameObject grass = All("Grass(Clone)").Single();
		GameObject shield = grass.transform.parent.gameObject;
		// The steps advance in order: touch the grass, hit its shield, collect it, tap OK, hit the
		// chicken, then tap OK.
		Assert.True(Chase(() => grass, false, () => Find("Step1").activeInHierarchy));
		Assert.True(Chase(() => shield, true, () => Find("Step2").activeInHierarchy));
		Assert.True(Chase(() => grass, false, () => Find("Step3").activeInHierarchy));
		Assert.Equal(1, hero.grass);
		Tap("OK");
		Assert.True(Find("Step4").activeInHierarchy);
		Assert.True(Hover(6, () => All("Chicken(Clone)").Any()));
		GameObject chicken = All("Chicken(Clone)").Single();
		Assert.True(Chase(() => chicken, true, () => Find("Step5").activeInHierarchy));
		Tap("OK");
		Assert.False(WorldSky.IsOnTutorial);
		Assert.False(Find("Tutorial").activeInHierarchy);
	}

	[Fact]
	public void SceneHelpersPinToTheViewportAndSetRenderLayers()
	{
		World();
		Camera gui = Get<Camera>("GUI");
		Vector3 pinned = Find("GrassLeftMsg").transform.position;
		// GrassLeftMsg is pinned at 85% of the GUI camera's viewport height and at z 5. All 25
		// background blocks sit on the Background sorting layer.
		Assert.Equal(gui.ViewportToWorldPoint(new Vector3(0.5f, 0.85f, 0)).y, pinned.y, 3);
		Assert.Equal(5, pinned.z);
		GameObject[] blocks = Engine.sceneObjects.Where(o => o.name == "BgBlock(Clone)").ToArray();
		Assert.Equal(25, blocks.Length);
		Assert.All(blocks, b => Assert.Equal("Background", b.GetComponent<Renderer>().sortingLayerName));
		Assert.Equal("Player", Get<Renderer>("CoinsCounter").sortingLayerName);
		Assert.Equal("Player", Get<Renderer>("Smoke").sortingLayerName);
	}
}
