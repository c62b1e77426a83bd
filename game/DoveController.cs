/*
 * Makes an enemy chase the Hero and, once within shootDistance, stop and fire an egg prefab toward
 * it every fireRate seconds. It does nothing while its EnemyController reports it dead, and it
 * passes its speed to the animator each physics step.
 */
using UnityEngine;

/// This class controls the dove behaviour
[System.Serializable]
public class DoveController : MonoBehaviour 
{
	public Transform target;
	public float maxSpeed = 20;
	public float forceFly = 20;
	public float shootDistance = 2;
	public Rigidbody2D Egg;
	public float speed = 10;
	public float fireRate = 2;
	
	private Animator anim;
	private float nextFire;
	private Rigidbody2D rigidb;
	private Transform thisTransform;
	private AudioSource thisAudio;
	private EnemyController enemyCtrl;
	
	/// Called on start
	public void Start ()
	{
		this.target = GameObject.Find("Hero").transform;
		this.anim = GetComponent("Animator") as Animator;
		this.rigidb = this.rigidbody2D;
		this.thisTransform = this.transform;
		this.thisAudio = this.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		this.thisAudio.playOnAwake = false;
		this.thisAudio.clip = GameSounds.current.duck;
		this.thisAudio.volume = GameSounds.current.volumeOf("duck");
		this.enemyCtrl = GetComponent("EnemyController") as EnemyController;
	}
	
	/// Called each frame fixed
	public void FixedUpdate ()  
	{
		if (this.enemyCtrl.isDead) return;
		Vector2 dir = new Vector2( this.target.position.x, this.target.position.y );
		dir -= (Vector2)this.thisTransform.position;
		if (dir.magnitude <= this.shootDistance)
		{
			// Inside range the dove halts every step, so it hovers while shooting.
			this.rigidb.velocity = Vector2.zero;
			// nextFire starts at 0, so the first shot comes as soon as the dove enters range.
			if (Time.time > this.nextFire)
			{
				this.thisAudio.Play();
				this.nextFire =  Time.time  +  this.fireRate;
				// The egg is turned to face the hero; for example, a hero directly below gives dir
				// (0,-2) and z of -90 degrees.
				float z = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
				Rigidbody2D egg = (Rigidbody2D)Instantiate( this.Egg, this.thisTransform.position, Quaternion.Euler(0, 0, z));
				egg.velocity = dir.normalized * this.speed;
			}
		}
		else
		{
			dir.Normalize();
			this.rigidb.AddForce( dir * this.forceFly );
			this.rigidb.velocity = Vector2.ClampMagnitude( this.rigidb.velocity, this.maxSpeed );
		}
		this.anim.SetFloat("Speed", this.rigidbody2D.velocity.magnitude);
	}
}
