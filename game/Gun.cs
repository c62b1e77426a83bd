/*
 * Fires pooled projectiles toward the aim object. Start finds the shot pool, sets up the trigger
 * sound and takes the first object tagged aim. Each physics step mirrors the aim's triple and big
 * shot flags onto the gun's attachments. While shooting and past the fire-rate cooldown, it fires
 * one shot or a three-way spread. CreateShoot sizes each shot and sets its mass by the big-shot
 * flag before activating it and giving it velocity.
 */
using UnityEngine;
using System;


[Serializable]
public class Gun : MonoBehaviour {

	public Rigidbody2D ball;
	public float speed = 30f;
	public float fireRate = .5f;
	public float fireMass = 1;
	private float nextFire;
	private float shootAngle = 20;
	private AudioSource gunTrigger;

	private GameObject aim;
	private AimController aimController;
	private Transform thisTransform;
	private Transform aimTransform;
	private GameObjectFactory ShootPool ;
	private GameObject  bigShootPlug;
	private GameObject  trippleShootPlug;

	public void Start () {
		bigShootPlug = transform.FindChild("GunBig").gameObject;
		trippleShootPlug = transform.FindChild("GunTriple").gameObject;
		GameObject goShootPool = GameObject.Find("ShootPool");
		// Without a ShootPool object, aim stays unset, so FixedUpdate returns at once and the gun
		// never fires.
		if(!goShootPool) return;
		ShootPool =  (GameObjectFactory)goShootPool.GetComponent("GameObjectFactory");
		gunTrigger = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		gunTrigger.playOnAwake = false;
		gunTrigger.clip = GameSounds.current.shootTrigger;
		gunTrigger.volume = GameSounds.current.volumeOf("shootTrigger");
		GameObject[] aims = GameObject.FindGameObjectsWithTag("aim");
		if(aims.Length > 0){
			aim = aims[0];
			aimTransform = aim.transform;
			aimController = (AimController)aim.GetComponent("AimController");
			thisTransform = transform;
		}
	}

	public void FixedUpdate () {

		if(!aim) return;

		if(aimController.isTripleShoot) trippleShootPlug.SetActive(true);
		else trippleShootPlug.SetActive(false);


		if(aimController.isBigShoot) bigShootPlug.SetActive(true);
		else bigShootPlug.SetActive(false);

		if(!aimController.isShooting) return;
		// With fireRate 0.5, a shot at time 10 blocks firing until after 10.5.
		if(Time.time <= nextFire) return;

		nextFire = Time.time + fireRate;
		gunTrigger.Play();

		if(aimController.isTripleShoot) CreateTripleShoot();
		else CreateShoot(transform.position, Quaternion.identity , getDirection() );

	}


	/// <summary>
	/// Normalizing, scaling by 100 and clamping to length 1 yields a unit vector in the xy plane
	/// with z dropped; with speed 30 the shot moves at 30 units per second.
	/// </summary>
	public Vector3 getDirection () {
		Vector3 p1 = aimTransform.position;
		Vector3 p2 = thisTransform.position;
		Vector3 v = p1 - p2;
		v.Normalize();
		Vector3 vf = new Vector3(v.x * 100, v.y * 100, 0);
		vf = Vector3.ClampMagnitude(vf, 1);
		return vf * speed;
	}


	public void CreateTripleShoot () {
		Vector3 p1 = aimTransform.position;
		Vector3 p2 = thisTransform.position;
		Vector3 v = p1 - p2;
		v.Normalize();
		// Angle of the aim direction in degrees, for example 0 when the aim is straight to the
		// right.
		float vAngle = Mathf.Atan2(v.y, v.x) * Mathf.Rad2Deg;

		// With the aim at 0 degrees and shootAngle 20, the side shots are rotated to -20 and 20
		// degrees.
		float angleDown = vAngle - shootAngle;
		float angleUp = vAngle + shootAngle;
		// GetShootVelocity receives the angle truncated to whole degrees.
		CreateShoot(p2, Quaternion.Euler(0,0,angleDown), GetShootVelocity (v, (int)angleDown) );
		CreateShoot(p2, Quaternion.Euler(0,0,vAngle), v.normalized * speed );
		CreateShoot(p2, Quaternion.Euler(0,0,angleUp), GetShootVelocity (v, (int)angleUp) );
	}


	public void CreateShoot (Vector3 pos, Quaternion angle, Vector3 vel) {

		GameObject goRB = ShootPool.GetPooledObject();
		if(goRB == null) return;

		Rigidbody2D rb = goRB.rigidbody2D;
		rb.transform.rotation = angle;
		rb.transform.position = pos;

		// Big shots are full size with mass 3; normal shots are half size and use fireMass, which
		// HeroController sets from the hero's damage stat.
		if(aimController.isBigShoot){
			rb.transform.localScale = Vector3.one;
			rb.mass = 3;
		}else{
			rb.transform.localScale = new Vector3(.5f, .5f, .5f);
			rb.mass = fireMass;
		}

		goRB.SetActive(true);

		rb.velocity = vel;

	}


	/// <summary>
	/// Adds the unit vector at the given angle to the aim direction and renormalizes, so the result
	/// bisects them: with the aim at 0 degrees and angle 20, the shot travels at 10 degrees.
	/// </summary>
	public Vector2 GetShootVelocity (Vector2 dir, int angle) {
		 Vector2 v1 = dir.normalized;
		float fangle = angle * Mathf.Deg2Rad;
		float x2 = Mathf.Cos(fangle);
		float y2 = Mathf.Sin(fangle);
		Vector2 V2 = new Vector2(v1.x + x2, v1.y + y2);
		return V2.normalized * speed;
	}

}
