/*
 * Makes an enemy chase the Hero and, once within shootDistance, dive at the spot where the hero
 * stood. FixedUpdate runs a cycle of three phases held in hasTarget and isAttacking: pursuit, then
 * a wind-up of moveWait seconds with the crow stopped, then a dive of moveTime seconds pushed by
 * forceAttack, after which pursuit resumes. LookingTarget follows the hero during pursuit and the
 * locked spot during the other phases.
 */
using UnityEngine;

/// This controls the crow behaviour
[System.Serializable]
public class CrowController : MonoBehaviour 
{
	public Transform target;
	public float maxSpeed = 20;
	public float forceFly = 20;
	public float forceAttack = 20;
	public float moveTime = 2;
	public float moveWait = 2;
	public float shootDistance;
	
	private Animator anim;
	private Vector3 nextTarget;
	private bool hasTarget;
	private float nextMove;
	private bool isAttacking;
	private LookingTarget lookingTarget;
	private Rigidbody2D rigidb;
	private Transform thisTransform;
	private AudioSource thisAudio;
	
	/// Called on start
	public void Start ()
	{
		this.target = GameObject.Find("Hero").transform;
		this.anim = GetComponent("Animator") as Animator;
		this.lookingTarget = GetComponent("LookingTarget") as LookingTarget;
		this.rigidb = this.rigidbody2D;
		this.thisTransform = this.transform;
		this.thisAudio = this.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		this.thisAudio.playOnAwake = false;
		this.thisAudio.clip = GameSounds.current.craw;
		this.thisAudio.volume = GameSounds.current.volumeOf("craw");
	}
	
	/// Called each frame fixed
	public void FixedUpdate ()  
	{
		Vector2 dir;
		Vector2 nextDir;
		dir = new Vector2( this.target.position.x, this.target.position.y );
		dir -= (Vector2)this.thisTransform.position;
		if (this.hasTarget)
		{
			if (this.isAttacking)
			{
				this.anim.SetBool("Attacking", true);
				this.anim.SetBool("Attack", false);
				nextDir = new Vector2( this.nextTarget.x, this.nextTarget.y );
				nextDir -= (Vector2)this.thisTransform.position;
				this.rigidb.AddForce( nextDir.normalized * this.forceAttack );

				// The dive force is not capped by maxSpeed; the cap applies again only once
				// pursuit resumes.
				if (Time.time <= this.nextMove){
					return;
				}
				this.anim.SetBool("Attacking", false);
				this.hasTarget = false;
				return;
			}
			this.anim.SetBool ("Attack", true);
			// Wind-up ends once moveWait has passed, and then the dive's end time is set. For
			// example, spotted at t=5 with moveWait 2 and moveTime 2, the crow waits until 7 and
			// dives until 9.
			if (Time.time <= this.nextMove) return;
			this.nextMove = Time.time + this.moveTime;
			this.isAttacking = true;
			return;
			
		}
		this.lookingTarget.isByPosition = false;
		this.lookingTarget.target = this.target;
		this.isAttacking = false;
		if (dir.magnitude <= this.shootDistance)
		{
			this.rigidb.velocity = Vector2.zero;
			// The target position is copied at this moment, so the dive aims where the hero was,
			// not where it moves afterward.
			this.nextTarget = target.position;
			this.hasTarget = true;
			this.thisAudio.Play();
			this.nextMove =  Time.time + this.moveWait;
			this.lookingTarget.isByPosition = true;
			this.lookingTarget.targetPosition = this.nextTarget;
			return;
		}
		dir.Normalize();
		this.rigidb.AddForce( dir * this.forceFly );
		this.rigidb.velocity = Vector2.ClampMagnitude( this.rigidb.velocity, this.maxSpeed );
	}
}
