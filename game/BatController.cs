/*
 * Drives a flying enemy that steers toward the object named Hero, latches onto it when its trigger
 * touches something tagged "hero", and lets go after timeSucking seconds. OnTriggerEnter2D calls
 * AttachToHero(true), which parents the bat to the target and sets releaseTime. FixedUpdate then
 * pins the bat in place until Time.time passes releaseTime and calls AttachToHero(false), after
 * which pursuit resumes.
 */
using UnityEngine;

/// This controls the bat behaviour
[System.Serializable]
public class BatController : MonoBehaviour 
{
	public Transform target;
	public float maxSpeed = 20;
	public float forceFly = 20;
	public float timeSucking;
	public float releaseTime = 1;
	
	private Animator anim;
	private bool attached;
	private CircleCollider2D batCollider;
	private Vector3 pos;
	private GameObject blood;
	private Rigidbody2D rigidb;
	private Transform thisTransform;

	/// Called on start
	public void Start ()
	{
		this.target = GameObject.Find("Hero").transform;
		this.blood = this.transform.Find("Blood").gameObject;
		this.anim = GetComponent("Animator") as Animator;
		// The solid collider is added at runtime, beside the prefab's own trigger that catches the
		// hero.
		this.batCollider = gameObject.AddComponent("CircleCollider2D") as CircleCollider2D;
		this.batCollider.radius = 0.4f;
		this.rigidb = this.rigidbody2D;
		this.thisTransform = this.transform;
	}

	/// Called each frame fixed
	public void FixedUpdate ()  
	{
		if (this.attached)
		{
			// While attached the bat is a child of the target, so zero local position keeps it on
			// the target's origin as the hero moves.
			this.thisTransform.position = this.pos;
			this.thisTransform.localPosition = Vector3.zero;
			this.thisTransform.rotation = Quaternion.Euler(0,
			                                               0,
			                                               Mathf.Floor( Random.Range(0, 20) * Time.deltaTime ));

			if (Time.time > this.releaseTime) this.AttachToHero(false);
			return;
		}
		// Pursuit applies a force of fixed size toward the target, then caps the velocity at
		// maxSpeed.
		Vector2 dir = new Vector2( this.target.position.x, this.target.position.y );
		dir -= (Vector2)this.thisTransform.position;
		dir.Normalize();
		this.rigidb.AddForce( dir * this.forceFly );
		this.rigidb.velocity = Vector2.ClampMagnitude( this.rigidb.velocity, this.maxSpeed );
	}
	
	/// Called when it collides with hero
	public void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "hero")
		{
			AttachToHero(true);
			return;
		}
	}
	
	/// If true, it attachs itself to hero
	public void AttachToHero(bool attached)
	{
		this.attached = attached;
		this.anim.SetBool ("Attached", attached);
		this.batCollider.enabled = !attached;
		this.blood.SetActive(attached);
		if (attached)
		{
			this.renderer.sortingLayerName = "Player";
			this.renderer.sortingOrder = 1000;
			this.pos = new Vector3 (Random.Range (0, 5), Random.Range (0, 5), 0);
			this.transform.parent = this.target.transform;
			this.transform.position = this.pos;
				this.transform.localPosition = Vector3.zero;

				// For example, with timeSucking 3 and attaching at Time.time 10, releaseTime
				// becomes 13, and the first FixedUpdate after that detaches the bat.
				this.releaseTime = Time.time + this.timeSucking;
		}
		else
		{
			this.renderer.sortingLayerName = "Enemy";
			this.renderer.sortingOrder = 0;
			this.transform.parent = null;
		}
		// Changing the parent keeps the world scale by altering the local scale, so the local
		// scale is reset to one in both directions.
		this.transform.localScale = Vector3.one;
	}
}
