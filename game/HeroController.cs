/*
 * Drives the player hero. It spawns the chosen hero model as a child and copies that model's
 * HeroData into life, mass, gravity, thrust and gun stats. While propelling, it pushes the body
 * toward the aim, and it rocks named limbs to animate flight. Enemy contact costs life in
 * proportion to the enemy's mass, with a grace period between hits. Grass and coin triggers add to
 * counters, and at zero life control passes to Explode. SaveCurrentGrassAndCoins writes the
 * counters to GameState.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;


[Serializable]
public class HeroController : MonoBehaviour {

	public int heroIndex;
	public float maxSpeed = 20;
	public float coins;
	public float forceProppeler = 10;
	public GameObject aim;
	/// <summary>
	/// Life lost per unit of enemy mass; see TakeDamage.
	/// </summary>
	public float lifeTakerMassRate = 1f;
	public float life = 100f;
	public float currentLife;
	/// <summary>
	/// Seconds after a hit or freeze during which further hits and freezes are ignored.
	/// </summary>
	public float repeatDamagePeriod = 2f;
	public GameObject[] Heros;
	public float grass;
	public float grassMultiplier = 1f;
	public GameObject Explosion;
	public bool coinsBy2;
	public bool coinsBy3;
	public bool isTimeStop;
	public bool hasShield;
	public GameObject hurtEffect;
	public GameObject timeEffect;
	public GrassLeftController LeftGrass;
	public bool fixedAnimation;

	/// <summary>
	/// Fade progress of hurtEffect, from 0 at a hit toward 1.
	/// </summary>
	private float hurtLerp;
	private float lastHitTime;
	private GameObject currentHero;
	private bool exploding;
	private AudioSource jetpackFx;
	private AudioSource hurtFx;
	private AudioSource explodeFx;
	private AudioSource grassFx;


	private AimController aimController;
	private Transform aimTransform;
	private Transform thisTransform;
	private ParticleSystem smokePS;

	/// <summary>
	/// Limb transforms rotated by AnimateFlying, filled by InitializeBody one frame after a model
	/// is spawned.
	/// </summary>
	private ArrayList bodyParts = new ArrayList();
	private string[] bodyPartsNames = new string[]{"backLeg", "frontLeg", "head"};




	public void Start () {
		if(aim){
			aimController = (AimController)aim.GetComponent("AimController");
			aimTransform = aim.transform;
		}
		currentLife = life;
		coins = GameState.GetCurrent("coins");
		// StartCoroutine runs the coroutine up to its first yield immediately, so currentHero
		// already exists on the following lines.
		changeHeroIndex();
		thisTransform = transform;
		smokePS = (ParticleSystem)currentHero.transform.FindChild("Smoke").GetComponent("ParticleSystem");
		// Sound sources are created only when a GameSounds instance is present.
		if(GameSounds.current){
			jetpackFx = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
			jetpackFx.playOnAwake = false;
			jetpackFx.clip = GameSounds.current.jetpack;
			jetpackFx.volume = GameSounds.current.volumeOf("jetpack");

			hurtFx = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
			hurtFx.playOnAwake = false;
			hurtFx.clip = GameSounds.current.hurt;
			hurtFx.volume = GameSounds.current.volumeOf("hurt");

			explodeFx = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
			explodeFx.playOnAwake = false;
			explodeFx.clip = GameSounds.current.explode;
			explodeFx.volume = GameSounds.current.volumeOf("explode");

			grassFx = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
			grassFx.playOnAwake = false;
			grassFx.clip = GameSounds.current.grass;
			grassFx.volume = GameSounds.current.volumeOf("grass");
		}

	}




	public void InitializeBody(){

		Transform heroM = transform.GetChild(0).transform;
		Component[] ca = heroM.GetComponentsInChildren( typeof(Transform) );

		foreach(Transform i in ca){
			if( Array.IndexOf(bodyPartsNames, i.name) > -1 ) bodyParts.Add(i);
		}
	}



	public void Update () {

		if(currentHero && aim){
			Vector3 target = aimTransform.position;
			target -= thisTransform.position;
			AnimateFlying(target);
		}


	}

	public void FixedUpdate () {

		if(!aim) return;

		// Thrust has the same strength at any distance to the aim, and the velocity is then capped
		// at maxSpeed.
		if(aimController.isProppeling){
			Vector3 proppelerAngle = aimTransform.position;
			proppelerAngle -= thisTransform.position;

			if(jetpackFx && !jetpackFx.isPlaying)jetpackFx.Play();

			Vector2 v = new Vector2(proppelerAngle.x, proppelerAngle.y);
			v.Normalize();
			rigidbody2D.AddForce(v * forceProppeler);
			rigidbody2D.velocity = Vector2.ClampMagnitude(rigidbody2D.velocity, maxSpeed);
		}else{
			if(smokePS) smokePS.Play();
			if(jetpackFx)jetpackFx.Pause();
		}


		if(hurtEffect && hurtEffect.activeSelf){
			// The alpha is 1 minus hurtLerp, and hurtLerp grows by half a unit per second, so the
			// effect drops below 0.1 alpha and hides after about 1.8 seconds.
			hurtLerp += Time.deltaTime * .5f;
			float alpha = Mathf.Lerp( 1, 0, hurtLerp);
			Color c1 = hurtEffect.renderer.material.color;
			c1.a = alpha;
			hurtEffect.renderer.material.color = c1;
			// Alpha is restored to 1 on hiding so the next activation starts opaque.
			if(alpha < 0.1f){

				hurtEffect.SetActive(false);
				Color c2 = hurtEffect.renderer.material.color;
				c2.a = 1;
				hurtEffect.renderer.material.color = c2;
				hurtLerp = 0;
			}
		}

		if(timeEffect){
			if(isTimeStop)timeEffect.SetActive(true);
			else timeEffect.SetActive(false);

		}

	}



	public void AnimateFlying (Vector3 target) {

		Vector3 bodyVel = rigidbody2D.velocity;
		// With fixedAnimation, the velocity is replaced by the aim offset, so directionTest is 1
		// whenever the offset is non-zero.
		if(fixedAnimation) bodyVel = target;


		float directionTest = Vector3.Dot(target.normalized, bodyVel.normalized);
		float speed = 10;
		int tilt = 35;
		int force = 2;
		// directionTest runs from 1 when moving toward the aim to -1 when moving away, giving a
		// tilt from -35 to 35 degrees. On top of that is a wobble of the rounded sine times 2,
		// which is -2 to 2 at about 1.6 Hz. Example: moving toward the aim with a sine of 0.8
		// gives round(1.6) = 2, so 2 - 35 = -33 degrees.
		float animationRotation = Mathf.Round( Mathf.Sin(Time.time * speed) * force) + tilt * directionTest * -1;

		foreach(Transform i in bodyParts){
			i.localRotation = Quaternion.Euler(0,0,animationRotation);
		}


	}



	public void OnCollisionEnter2D (Collision2D col) {
		if(col.gameObject.tag == "enemy")TakeDamage(col.rigidbody.mass);
	}


	public void OnTriggerEnter2D (Collider2D col) {
		if(col.gameObject.tag == "grass"){
			GrassController gc = (GrassController)col.gameObject.GetComponent("GrassController");
			// Shielded grass is not collected.
			if(gc.hasShield) return;
			grass+=1;
			gc.Collected();

			grassFx.Play();
			if(LeftGrass) LeftGrass.refresh = true;
		}

		if(col.gameObject.tag == "coin"){
			coins+=1;
			CoinController coin = (CoinController)col.gameObject.GetComponent("CoinController");
			coin.Collected();
		}
	}



	public void TakeDamage (float mass) {
		if(exploding) return;
		// With repeatDamagePeriod 2 and a hit at time 10, further hits through time 12 are
		// ignored.
		if(Time.time <= lastHitTime + repeatDamagePeriod)return;

		// An enemy of mass 3 at rate 1 takes 3 life, so 100 becomes 97.
		float t = mass * lifeTakerMassRate;
		currentLife -= t;
		// A lethal hit does not record a hit time; the exploding flag set by ExplodeAndExit blocks
		// later calls instead.
		if(currentLife <= 0)ExplodeAndExit();
		else {
			lastHitTime = Time.time;
			hurtEffect.SetActive(true);
			hurtLerp = 0;
			hurtFx.Play();
		}

	}



	public void Freeze () {
		// A freeze starts a new grace period, so it also suppresses damage for repeatDamagePeriod
		// seconds.
		if(Time.time <= lastHitTime + repeatDamagePeriod)return;
		aimController.isFrozen = true;
		aimController.lastFreeze = Time.time;
		lastHitTime = Time.time;
	}



	public void ExplodeAndExit(){
		if(jetpackFx) jetpackFx.Stop();

		exploding = true;
		// The kinematic body and disabled collider stop the hero from moving or colliding while
		// Explode flings the detached parts.
		rigidbody2D.isKinematic = true;
		gameObject.collider2D.enabled = false;

		Instantiate(Explosion, transform.position, Quaternion.identity);
		explodeFx.Play();

		Explode explode = (Explode)GetComponent("Explode");
		explode.RunExplosion();
	}
	

	public IEnumerator doChangeHeroIndex(Vector3 angle){
		// Falls back to sheep when no hero has been saved.
		string hero = string.IsNullOrEmpty(PlayerPrefs.GetString("selectedHero")) ? "sheep" : PlayerPrefs.GetString("selectedHero");
		heroIndex = GameState.GetHeroIndex(hero);
		// The old limb transforms belong to the model about to be destroyed, so the list is
		// cleared.
		bodyParts.Clear();
		if(currentHero){
			Destroy( currentHero );
			currentHero = null;
		}
		currentHero =  (GameObject)Instantiate(Heros[heroIndex], transform.position, Quaternion.Euler(angle) ) ;
		currentHero.transform.parent = transform;
		currentHero.transform.localPosition = Vector3.zero;
		HeroData data =  (HeroData)getHeroData();
		life = data.life;
		currentLife = life;
		// A weight of 20 gives mass and gravityScale 2 and a thrust of 40.
		rigidbody2D.mass = data.weight / 10;
		rigidbody2D.gravityScale = data.weight / 10;
		forceProppeler = data.weight * 2;
		Gun gun = (Gun)currentHero.transform.FindChild("Gun").GetComponent("Gun");
		gun.fireMass = data.damage;
		gun.speed = 40f;
		Explode explode = (Explode)GetComponent("Explode");
		if(explode)	explode.Initialize();

		// Destroy takes effect at the end of the frame, so waiting one frame lets InitializeBody
		// find the new model as child 0.
		yield return null;
		InitializeBody();
	}

	public void changeHeroIndex(){
		StartCoroutine(doChangeHeroIndex(Vector3.zero));
	}

	public void changeHeroIndex(Vector3 scale, Vector3 angle){
		StartCoroutine(doChangeHeroIndex(angle));
		// Runs after the coroutine's first part has created the new model, so the scale applies to
		// that model.
		currentHero.transform.localScale = scale;
	}


	public Component getHeroData () {
		return currentHero.GetComponent(typeof(HeroData));
	}

	public void SaveCurrentGrassAndCoins () {
		// Grass is added to the saved total, while coins are set, because coins began at
		// GameState's current total in Start.
		GameState.AddGrass( (int)grass );
		GameState.SetCoins( (int)coins );
		GameState.SaveProgress();
	}

}
