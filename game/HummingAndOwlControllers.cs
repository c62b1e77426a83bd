/*
 * Two flying enemies chase the object named "Hero" and fire projectiles that act on it when they
 * collide. The humming enemy lunges toward random points around the hero every moveTime seconds.
 * Between lunges, when close enough, it stops and fires a three-pin spread; each pin deals damage
 * equal to its mass. The owl flies straight in, then holds a fixed aim point for attackTime
 * seconds. During that time it fires growing ovals that freeze the hero on contact. Both skip
 * their physics step once their EnemyController reports death.
 */
using UnityEngine;
using System;

[Serializable]
public class HummingController : MonoBehaviour
{
	public Transform target;
	
	public float maxSpeed = 20f;
	public float forceFly = 20f;
	public float moveTime = 1f;
	public float shootDistance = 2;
	public float shootAngle = 20;
	
	public Rigidbody2D Pin;
	
	public float speed = 10f;
	public float fireRate = 2f;
	
	private Animator anim;
	
	/// <summary>
	/// Both are Time.time deadlines; starting at 0, the first physics step already makes a move.
	/// </summary>
	private float nextFire;
	private float nextMove;
	
	private Rigidbody2D rigidb;
	private Transform thisTransform;
	
	private AudioSource thisAudio;
	
	private EnemyController enemyCtrl;

	public void Start()
	{
		target = GameObject.Find("Hero").transform;
		anim = GetComponent("Animator") as Animator;
		rigidb = rigidbody2D;
		
		thisTransform = transform;
		
		thisAudio = (AudioSource)(gameObject.AddComponent(typeof(AudioSource)));
		thisAudio.playOnAwake = false;
		thisAudio.clip = GameSounds.current.humming;
		thisAudio.volume = GameSounds.current.volumeOf("humming");
		
		enemyCtrl = GetComponent("EnemyController") as EnemyController;
	}
	
	public void FixedUpdate()
	{
		if(enemyCtrl.isDead) return;
		
		// dir runs from this enemy to the hero and is not normalised, so its magnitude is the
		// distance.
		Vector2 dir = new Vector2(target.position.x, target.position.y);
		dir -= (Vector2)thisTransform.position;
		
		// A due move takes priority, so firing is checked only on steps where no move is due.
		if(Time.time > nextMove) {
			Vector2 newDir = GetNewDirection(dir);
			// newDir is not normalised, so the push grows with distance; velocity is then capped
			// at maxSpeed.
			rigidb.AddForce(newDir * forceFly);
			rigidb.velocity = Vector2.ClampMagnitude(rigidb.velocity, maxSpeed);
			nextMove = Time.time + moveTime;
		}else if(dir.magnitude <= shootDistance) {
			rigidb.velocity = Vector2.zero;
			
			if(Time.time > nextFire) {
				thisAudio.Play();
				
				nextFire = Time.time + fireRate;
				
				// Pins spread at angle - shootAngle, angle and angle + shootAngle; with the hero
				// straight to the right and shootAngle 20 that is -20, 0 and 20 degrees of
				// rotation.
				float angle = Mathf.Atan2(dir.y,dir.x)*Mathf.Rad2Deg;
				float angle1 = angle - shootAngle;
				float angle2 = angle + shootAngle;
				
				Rigidbody2D rbPin1 = Instantiate(Pin, thisTransform.position,
												Quaternion.Euler(0, 0, angle1)) as Rigidbody2D;
				Rigidbody2D rbPin2 = Instantiate(Pin, thisTransform.position,
												Quaternion.Euler(0, 0, angle)) as Rigidbody2D;
				Rigidbody2D rbPin3 = Instantiate(Pin, thisTransform.position,
												Quaternion.Euler(0, 0, angle2)) as Rigidbody2D;
				
				// Side pins get their velocity from GetShootVelocity, which receives the angle
				// cast to int, dropping fractional degrees.
				rbPin1.velocity = GetShootVelocity(dir, (int)angle1);
				rbPin2.velocity = dir.normalized * speed;
				rbPin3.velocity = GetShootVelocity(dir, (int)angle2);
			}
		}
	}
	
	/// <summary>
	/// Adds a random offset up to 10 units long to dir, so near the hero the lunge can point almost
	/// anywhere, while far away it points mostly at the hero.
	/// </summary>
	public Vector2 GetNewDirection(Vector2 dir)
	{
		Vector2 newDir = UnityEngine.Random.insideUnitCircle * 10;
		newDir.x += dir.x;
		newDir.y += dir.y;
		
		return newDir;
	}
	
	/// <summary>
	/// Sums the unit aim and the unit vector at the given absolute angle, then normalises, so the
	/// result points halfway between them: aim 0° and angle 20° give about 10°.
	/// </summary>
	public Vector2 GetShootVelocity(Vector2 dir, int angle)
	{
		var newDir = dir.normalized;
		var angleRad = angle * Mathf.Deg2Rad;
		
		var x = Mathf.Cos(angleRad);
		var y = Mathf.Sin(angleRad);
		return new Vector2(newDir.x + x, newDir.y + y).normalized * speed;
	}
}

[Serializable]
public class HummingPinController : MonoBehaviour
{
	public float lifeTime = 1;
	
	private HeroController heroCtrl;

	public void Start()
	{
		heroCtrl = (HeroController)(GameObject.Find("Hero").GetComponent("HeroController"));
		
		// Destroyed after lifeTime seconds unless it hits the hero first; hits on anything else
		// leave it in place.
		Destroy(gameObject, lifeTime);
	}

	public void OnCollisionEnter2D(Collision2D col)
	{
		if(col.gameObject.tag == "hero") {
			heroCtrl.TakeDamage(rigidbody2D.mass);
			
			Destroy(gameObject);
		}
	}
}

[Serializable]
public class OwlController : MonoBehaviour
{
	public Transform target;
	
	public float maxSpeed = 20f;
	public float forceFly = 20f;
	public float attackTime = 2f;
	public float shootDistance;
	
	public float speed;
	public float fireRate;
	
	public Sprite[] owlSprites;
	public GameObject OwlOval;
	
	private Animator anim;
	
	/// <summary>
	/// Hero position captured when an attack starts; shots keep aiming there even as the hero
	/// moves.
	/// </summary>
	private Vector3 nextTarget;
	private bool hasTarget;
	
	private float nextMove;
	private float nextFire;
	
	private int lastFireSprite = 0;
	
	private LookingTarget lookingTarget;
	
	private Rigidbody2D rigidb;
	private Transform thisTransform;
	
	private AudioSource thisAudio;
	
	private EnemyController enemyCtrl;

	public void Start()
	{
		target = GameObject.Find("Hero").transform;
		anim = GetComponent("Animator") as Animator;
		lookingTarget = GetComponent("LookingTarget") as LookingTarget;
		rigidb = rigidbody2D;
		
		thisTransform = transform;
		
		thisAudio = (AudioSource)(gameObject.AddComponent(typeof(AudioSource)));
		thisAudio.playOnAwake = false;
		thisAudio.clip = GameSounds.current.owl;
		thisAudio.volume = GameSounds.current.volumeOf("owl");
		
		enemyCtrl = GetComponent("EnemyController") as EnemyController;
	}
	
	public void FixedUpdate()
	{
		if(enemyCtrl.isDead) return;
	
		Vector2 dir = new Vector2(target.position.x, target.position.y);
		dir -= (Vector2)thisTransform.position;
		
		// Attack phase fires every fireRate seconds at the stored point until attackTime runs out,
		// then the owl goes back to chasing.
		if(hasTarget) {
			anim.SetBool("Attacking", true);
			
			Vector2 newDir = new Vector2(nextTarget.x, nextTarget.y);
			newDir -= (Vector2)thisTransform.position;
		
			if(Time.time > nextFire) {
				nextFire = Time.time + fireRate;
				
				float angle = Mathf.Atan2(newDir.y,newDir.x)*Mathf.Rad2Deg;
								
				// Alternates 0, 1, 0, …, so owlSprites needs at least two entries; with fireRate
				// 0, a shot goes out every physics step.
				lastFireSprite = lastFireSprite == 0 ? 1 : 0;
				
				GameObject oval = Instantiate(OwlOval, thisTransform.position,
												Quaternion.Euler(0, 0, angle))
												as GameObject;
				
				(oval.GetComponent("SpriteRenderer") as SpriteRenderer).sprite = owlSprites[lastFireSprite];
					
				oval.rigidbody2D.velocity = newDir.normalized * speed;
			}
				
			if(Time.time > nextMove) {
				anim.SetBool("Attacking", false);
				
				hasTarget = false;
			}
		}else{
			// While chasing, LookingTarget follows the hero's transform; an attack switches it to
			// the fixed point.
			lookingTarget.isByPosition = false;
			lookingTarget.target = target;
			
			if(dir.magnitude <= shootDistance) {
				rigidb.velocity = Vector2.zero;
				
				nextTarget = target.position;
				hasTarget = true;
				
				thisAudio.Play();
				
				nextMove = Time.time + attackTime;
				
				lookingTarget.isByPosition = true;
				lookingTarget.targetPosition = nextTarget;
			}else{
				// Unlike the humming enemy, the direction is normalised here, so the push is
				// always forceFly.
				dir.Normalize();
				rigidb.AddForce(dir * forceFly);
				rigidb.velocity = Vector2.ClampMagnitude(rigidb.velocity, maxSpeed);
			}
		}	
	}
}

[Serializable]
public class OwlOvalController : MonoBehaviour
{
	public float lifeTime = 1;
	
	/// <summary>
	/// Starts at 0.1 and grows 10% per frame while x ≤ 1.5; that takes 29 frames and ends near
	/// 1.59, so the growth speed depends on frame rate.
	/// </summary>
	private Vector3 scale = new Vector3(0.1f, 0.1f);
	
	private HeroController heroCtrl;

	public void Start()
	{
		heroCtrl = (HeroController)(GameObject.Find("Hero").GetComponent("HeroController"));
		
		Destroy(gameObject, lifeTime);
	}

	public void Update()
	{
		if(scale.x <= 1.5f) {
			scale *= 1.1f;
			this.transform.localScale = scale;
		}
	}

	public void OnCollisionEnter2D(Collision2D col)
	{
		if(col.gameObject.tag == "hero") {
			// Only hits on objects tagged "hero" freeze the hero and remove the oval; lifeTime
			// removes it otherwise.
			if(heroCtrl) heroCtrl.Freeze();
			
			Destroy(gameObject);
		}
	}
}
