/*
 * Plays the world scene to check hero and enemy rules: shot mass and spread, the shared hit and
 * freeze cooldown, object pools, level endings, pause and ads, tutorial steps and traps. Most
 * tests fly the hero with Hover and Chase, which hold the propeller and steer the mouse. Some set
 * component fields directly to force a power or state. Trap waits at 350 grass for a trap of the
 * given name to appear and flies into it, leaving the checks to its caller.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The world's rules: shots, damage, pools, the end of a level, pause and ads, tutorial, traps.</summary>
public class WorldRulesTests : Play
{
	[Fact]
	public void AHeroWithDamageTwoShootsBallsOfMassTwo()
	{
		// Zebra deals damage 2, so its one ball fired at a target 5 to the right has mass 2.
		Saved("selectedHero", "zebra");
		World();
		Host.Mouse("Hero", 5, 0);
		Host.Press("Fire1");
		Wait(0.05f);
		Assert.Equal(2, All("Ball(Clone)").Single().rigidbody2D.mass);
	}

	[Fact]
	public void ATripleShotFiresStraightAndAboutTenDegreesEachSide()
	{
		World();
		// Setting isTripleShoot fires three balls whose sorted angles are 10 degrees apart,
		// rounded to whole degrees, and shows GunTriple.
		Get<AimController>("Aim").isTripleShoot = true;
		Host.Mouse("Hero", 5, 0);
		Host.Press("Fire1");
		Wait(0.05f);
		float[] angles = All("Ball(Clone)").Select(b => Mathf.Atan2(b.rigidbody2D.velocity.y, b.rigidbody2D.velocity.x) * Mathf.Rad2Deg).OrderBy(a => a).ToArray();
		Assert.Equal(3, angles.Length);
		Assert.Equal(10, angles[1] - angles[0], 0);
		Assert.Equal(10, angles[2] - angles[1], 0);
		Assert.True(Find("GunTriple").activeInHierarchy);
	}

	[Fact]
	public void HitsAndFreezesShareACooldownAndAFreezeBlocksTheControls()
	{
		World();
		HeroController hero = Hero;
		AimController aim = Get<AimController>("Aim");
		// After 2.1 seconds of flying, the first hit takes 10 life, while the second hit and the
		// freeze land within the cooldown and are ignored. After another 2.1 seconds the freeze
		// works and blocks shooting and hits. It has worn off 2.2 seconds in, when a hit takes
		// life to 80.
		Hover(2.1f);
		hero.TakeDamage(10);
		hero.TakeDamage(10);
		hero.Freeze();
		Assert.Equal(90, hero.currentLife);
		Assert.False(aim.isFrozen);
		Hover(2.1f);
		hero.Freeze();
		Host.Press("Fire1");
		Host.Press("Fire2");
		Wait(1);
		Assert.True(aim.isFrozen);
		Assert.False(aim.isShooting);
		hero.TakeDamage(10);
		Assert.Equal(90, hero.currentLife);
		Wait(1.2f);
		Assert.False(aim.isFrozen);
		hero.TakeDamage(10);
		Assert.Equal(80, hero.currentLife);
	}

	[Fact]
	public void APoolHandsOutItsFirstFreeObjectAndGrowsOnlyWhenAllowed()
	{
		World();
		GameObjectFactory shots = Get<GameObjectFactory>("ShootPool");
		// An inactive object is handed out again until it is activated. The shot pool grows to 21
		// active objects, but after Load the chicken pool gives null once six are active.
		GameObject first = shots.GetPooledObject();
		Assert.Same(first, shots.GetPooledObject());
		first.SetActive(true);
		Assert.NotSame(first, shots.GetPooledObject());
		for (int i = 0; i < 20; i++) shots.GetPooledObject().SetActive(true);
		Assert.Equal(21, shots.GetCurrentActivesCount());
		GameObjectFactory chickens = Get<GameObjectFactory>("ChickenPool");
		chickens.Load();
		for (int i = 0; i < 6; i++) chickens.GetPooledObject().SetActive(true);
		Assert.Null(chickens.GetPooledObject());
	}

	[Fact]
	public void ThePowerThatUnlocksEndsTheLevelIntoTheMenuAndAPageIntoTheComic()
	{
		Saved("currentCoins", 10);
		// 24 grass plus one collected reaches the unlock at 25 and ends the level in the menu with
		// the power modal. 49 plus one, with lastPageShown 0, ends in the comic on page 2.
		World(grass: 24);
		CollectOneGrass();
		Wait(0.1f);
		Assert.Equal("MainMenu", Scene);
		Assert.Equal(25, GameState.GetCurrent("grass"));
		Assert.True(GameState.GetCurrent("coins") >= 10);
		Assert.True(Find("PuModal").activeInHierarchy);
		Saved("lastPageShown", 0);
		World(grass: 49);
		CollectOneGrass();
		Wait(0.1f);
		Assert.Equal("Comic", Scene);
		Assert.Equal("2", Text("PageNumber"));
	}

	[Fact]
	public void RetryAndExitSaveAndEveryThirdLeavesThroughAnAd()
	{
		// Retry and the first exit show no full-screen ad. The exit after restarting the world
		// does, and then the time scale is back to 1 and AdsCounter is back to 0.
		World();
		Tap("Pause");
		Tap("retry");
		Wait(0.1f);
		Assert.Equal("World", Scene);
		Tap("Pause");
		Tap("exit");
		Wait(0.1f);
		Assert.Equal("MainMenu", Scene);
		Assert.DoesNotContain(Engine.log, l => l.StartsWith("Ad: full-screen"));
		Start("World");
		Tap("Pause");
		Tap("exit");
		Wait(0.1f);
		Assert.Contains("Ad: full-screen ad shown and closed", Engine.log);
		Assert.Equal("MainMenu", Scene);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, GameState.AdsCounter);
	}

	[Fact]
	public void WithOneGrassTheTutorialResumesAtTheOkStep()
	{
		// With one grass the tutorial reopens at Step3, which waits for OK rather than moving on
		// with time.
		World(grass: 1);
		Assert.True(Find("Step3").activeInHierarchy);
		Assert.True(WorldSky.IsOnTutorial);
		Wait(0.5f);
		Assert.True(Find("Step3").activeInHierarchy);
		Tap("OK");
		Assert.True(Find("Step4").activeInHierarchy);
		Assert.False(Find("Step3").activeInHierarchy);
	}

	[Fact]
	public void AShieldedHeroTakesNoHarmFromTraps()
	{
		World(grass: 50);
		// With hasShield set, flying into the spikes for six seconds leaves life at 100.
		Hero.hasShield = true;
		Hover(4.1f);
		GameObject spikes = All("Spikes(Clone)").Single();
		Chase(() => spikes, false, () => false, 6);
		Assert.Equal(100, Hero.currentLife);
	}

	[Fact]
	public void TimeStopHoldsTheEnemies()
	{
		World(grass: 1);
		Tap("OK");
		Hover(6, () => All("Chicken(Clone)").Any());
		GameObject chicken = All("Chicken(Clone)").Single();
		// isTimeStop holds a spawned chicken within 0.1 units for a second and shows TimeEffect.
		Hero.isTimeStop = true;
		Wait(0.1f);
		Vector3 held = chicken.transform.position;
		Wait(1);
		Assert.InRange((chicken.transform.position - held).magnitude, 0, 0.1f);
		Assert.True(Find("TimeEffect").activeInHierarchy);
	}

	[Fact]
	public void ABatLatchesOntoTheHeroLetsGoAfterItsSuckingTimeAndAShotOneComesBackAtFullLife()
	{
		// Error output is captured so the test can require that nothing was written to it.
		System.IO.StringWriter errors = new System.IO.StringWriter();
		Engine.errorOutput = errors;
		World(grass: 300);
		CollectOneGrass();
		Assert.True(Hover(30, () => All("Bat(Clone)").Any()));
		GameObject bat = All("Bat(Clone)").First();
		GameObject blood = bat.transform.Find("Blood").gameObject;
		// Contact makes the bat a child of Hero with Blood active; it still holds after 1.5
		// seconds and lets go by 2.1. Once shot dead it drops coins, is deactivated within a
		// second, and comes back with life 2 when activated.
		Assert.True(Chase(() => bat, false, () => blood.activeSelf, 20));
		Assert.Equal("Hero", bat.transform.parent.name);
		Hover(1.5f);
		Assert.True(blood.activeSelf);
		Hover(0.6f);
		Assert.Null(bat.transform.parent);
		Assert.False(blood.activeSelf);
		EnemyController enemy = bat.GetComponent<EnemyController>();
		Assert.True(Chase(() => bat, true, () => enemy.isDead));
		Assert.True(All("Coin(Clone)").Length > 0);
		Wait(1);
		Assert.False(bat.activeSelf);
		bat.SetActive(true);
		Assert.Equal(2, enemy.life);
		Assert.Empty(errors.ToString());
	}

	[Fact]
	public void OnAndroidTheTutorialHighlightsTheJoystickUntilTheGrassIsInView()
	{
		// On Android the propeller button and the stick pulse in alpha while the fire button stays
		// opaque. After both are held for 9.4 seconds Step1 is active, the propeller button is
		// opaque, and the stick then pulses in a narrower range.
		World(grass: 0, platform: RuntimePlatform.Android);
		Wait(0.6f);
		Assert.InRange(Get<SpriteRenderer>("PropellerButton").color.a, 0.1f, 0.9f);
		Assert.InRange(Get<SpriteRenderer>("Stick").color.a, 0.55f, 0.95f);
		Assert.Equal(1, Get<SpriteRenderer>("FireButton").color.a);
		Host.Down("Stick", 0.83f, -0.87f);
		Host.Down("PropellerButton");
		Wait(9.4f);
		Assert.True(Find("Step1").activeInHierarchy);
		Assert.Equal(1, Get<SpriteRenderer>("PropellerButton").color.a);
		Wait(1.1f);
		Assert.InRange(Get<SpriteRenderer>("Stick").color.a, 0.5f, 0.55f);
	}

	[Fact]
	public void CloudsDriftInAndTheDestroyerSendsThemBackToThePool()
	{
		World();
		Hover(4.1f);
		// A cloud enters near x -29 and is deactivated near x 26 to 31.
		GameObject cloud = All("Cloud(Clone)").Single();
		Assert.InRange(cloud.transform.position.x, -30, -28);
		Assert.True(Hover(40, () => !cloud.activeSelf));
		Assert.InRange(cloud.transform.position.x, 26, 31);
	}

	/// <summary>Waits, flying, for a trap cloud carrying that trap, then flies into the trap.</summary>
	GameObject Trap(string name)
	{
		World(grass: 350);
		Assert.True(Hover(60, () => All(name).Any()));
		GameObject trap = All(name).First();
		HeroController hero = Hero;
		// Flies for at most 20 seconds, until the hero has lost life or is within 0.3 of the trap.
		Chase(() => trap, false, () => hero.currentLife < hero.life || (hero.transform.position - trap.transform.position).magnitude < 0.3f, 20);
		return trap;
	}

	[Fact]
	public void TheStickDragsTheHeroAlong()
	{
		GameObject stick = Trap("Stick(Clone)");
		Wait(0.5f);
		// Half a second after contact, the hero's x matches the stick's to two decimals.
		Assert.Equal(stick.transform.position.x, Find("Hero").transform.position.x, 2);
	}

	[Fact]
	public void TheBombExplodesOnceHurtsAndResets()
	{
		GameObject bomb = Trap("Bomb(Clone)");
		// The bomb takes 20 life and hides its sprite. 0.6 seconds later it is inactive, with its
		// sprite, its blast collider and a blast scale of 1 restored.
		Assert.Equal(80, Hero.currentLife);
		Assert.False(bomb.GetComponent<SpriteRenderer>().enabled);
		Wait(0.6f);
		Assert.False(bomb.activeSelf);
		Assert.True(bomb.GetComponent<SpriteRenderer>().enabled);
		Transform blast = bomb.transform.Find("BombBlast");
		Assert.True(blast.collider2D.enabled);
		Assert.Equal(new Vector3(1, 1, 1), blast.localScale);
	}

	[Fact]
	public void TheElectricTrapStrikesWithABoltAndHurts()
	{
		Trap("Electric(Clone)");
		// The electric trap takes 10 life and draws one bolt line of 10 points.
		Assert.Equal(90, Hero.currentLife);
		Assert.Equal(10, All("ElectricShock(Clone)").Single().GetComponent<LineRenderer>().positions.Count);
	}
}
