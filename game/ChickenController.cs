/*
 * Makes an enemy home in on the object named Hero each frame with a force capped at maxSpeed, and
 * plays its sound at most once every soundRate seconds through an AudioSource it adds at start.
 */
using UnityEngine;

/// This class controls the chicken behaviour
[System.Serializable]
public class ChickenController : MonoBehaviour 
{
	public Transform target;
	public float maxSpeed = 20;
	public float forceFly = 20;
	public float soundRate = 1;
	
	private float nextSound;
	private Rigidbody2D rigidb;
	private Transform thisTransform;
	private AudioSource thisAudio;
	
	/// Called on start
	public void Start ()
	{
		this.target = GameObject.Find("Hero").transform;
		this.rigidb = this.rigidbody2D;
		this.thisTransform = this.transform;
		this.thisAudio = this.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		this.thisAudio.playOnAwake = false;
		this.thisAudio.clip = GameSounds.current.chicken;
		this.thisAudio.volume = GameSounds.current.volumeOf("chicken");
	}
	
	/// Called each frame
	public void Update ()
	{
		Vector2 dir = new Vector2( this.target.position.x, this.target.position.y );
		dir -= (Vector2)this.thisTransform.position;
		dir.Normalize();
		this.rigidb.AddForce( dir * this.forceFly );
		this.rigidb.velocity = Vector2.ClampMagnitude( this.rigidb.velocity, this.maxSpeed );
		// nextSound starts at 0, so the first frame plays the sound; with soundRate 1, a play at
		// 0.5 s blocks the next one until after 1.5 s.
		if (Time.time <= this.nextSound) return;
		this.nextSound = Time.time + this.soundRate;
		this.thisAudio.Play();
	}
}
