/*
 * Runs one coin's life: enabling it schedules its deactivation after lifeTime, GoToHero makes its
 * body chase the hero at constant speed every physics step, and Collected plays the pickup sound
 * and animation and then deactivates it 0.2 s later. Deactivation zeroes velocity and makes the
 * body kinematic, so a re-enabled coin starts at rest.
 */
using UnityEngine;

[System.Serializable]
public class CoinController : MonoBehaviour {
	public float lifeTime;

	private	Animator anim;
	private AudioSource coinPickup;
	private bool isFollowingHero;
	private Transform target;
	private float forceFly = 10;
	
	public virtual void Start () {
		anim = GetComponent("Animator") as Animator;		
		coinPickup = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		coinPickup.playOnAwake = false;
		coinPickup.clip = GameSounds.current.pickupCoin;
		coinPickup.volume = GameSounds.current.volumeOf("pickupCoin");
	}
	public virtual void FixedUpdate () {
		if(isFollowingHero) { 
			var heroPos = new Vector2(target.position.x, target.position.y);
			var direction = heroPos - (Vector2)transform.position;
			// Normalising keeps the speed at forceFly whatever the distance, so a hero 3 units
			// away still gives a velocity of length 10.
			direction.Normalize();
			rigidbody2D.velocity = direction * (forceFly);
		}
	}
	public virtual void Collected () {
		coinPickup.Play();
		anim.SetTrigger("Collected");
		// Drops the lifetime timer, so only the short post-pickup timer remains.
		CancelInvoke();
		Invoke("Destroy", 0.2f);
	}
	public virtual void GoToHero () {
		// Repeated calls are ignored, so the hero lookup runs once per chase.
		if(isFollowingHero) return;
		rigidbody2D.isKinematic = false;
		isFollowingHero = true;
		target = GameObject.Find("Hero").transform;
	}
	public virtual void OnEnable () {
		Invoke("Destroy", lifeTime);	
	}
	public virtual void Destroy () {
		rigidbody2D.velocity = Vector3.zero;
		rigidbody2D.isKinematic = true;
		isFollowingHero = false;
		gameObject.SetActive(false);
	}
	public virtual void OnDisable () {
		// Clears pending Destroy calls so a stale timer cannot end the coin's next life.
		CancelInvoke();
	}
}
