/*
 * Models a breakable shield around a grass item. Each collision with a ball-tagged body subtracts
 * that body's mass times lifeTakerMassRate from its life and resizes and recolours a child health
 * bar. At zero or below, the shield hides and stops colliding, frees the grass and marks it
 * unshielded, plays its sound, shakes the main camera and destroys itself two seconds later.
 * Otherwise it plays a crack effect.
 */
using UnityEngine;

[System.Serializable]
public class ShieldController : MonoBehaviour {
	public float lifeTakerMassRate = 1.0f;
	public float life = 10;
	public GameObject HealthBar;
	public GameObject grass;

	private Camera worldCamera;
	private float lastHitTime;
	private float currentLife;
	private GameObject healthBar;
	private Vector3 healthScale;
	private AudioSource thisAudio;

	public virtual void Start () {
		currentLife = life;
		CreateHealthBar();
		worldCamera = WorldSky.GetCamera("Main Camera");
		// This mass overrides whatever the prefab's body had.
		rigidbody2D.mass = 80;

		thisAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		thisAudio.playOnAwake = false;
		thisAudio.clip = GameSounds.current.shield;
		thisAudio.volume = GameSounds.current.volumeOf("shield");
	}
	public virtual void OnCollisionEnter2D (Collision2D col) {
		if(col.gameObject.tag == "ball") {
			ApplyDamage(col.rigidbody.mass);	
			lastHitTime = Time.time;
		}
	}
	public virtual void ApplyDamage (float mass) {
		ParticleSystem explode = null;
		// For example, a ball of mass 2 at rate 1.5 removes 3 life, so a 10-life shield breaks on
		// the fourth such hit.
		var dam = mass * lifeTakerMassRate;
		currentLife -= dam; 
		UpdateHealthBar();
		if(currentLife <= 0) {
			explode = transform.FindChild("ShieldExplode").GetComponent("ParticleSystem") as ParticleSystem; 
			gameObject.renderer.enabled = false;
			gameObject.collider2D.enabled = false;
			thisAudio.Play();

			// Detaching keeps the grass alive when the shield object is destroyed two seconds
			// later.
			grass.transform.parent = null;

			var grassC = grass.GetComponent("GrassController") as GrassController;
			grassC.hasShield = false;

			// The bar goes at once rather than lingering through the two-second delay.
			Destroy(healthBar);						
			Destroy(gameObject, 2);	
			if(worldCamera) (worldCamera.GetComponent("Shake") as Shake).Shake(0.05f,0.0005f);
		}
		else {
			explode = transform.FindChild("ShieldBreaks").GetComponent("ParticleSystem") as ParticleSystem; 
		}
		explode.Play();	
	}
	public virtual void CreateHealthBar () {
		healthBar = Instantiate(HealthBar, transform.position,  Quaternion.identity) as GameObject;

		healthBar.transform.parent = transform;
		healthBar.transform.localPosition = new Vector3(0,1,0);
		var healthFrame = healthBar.transform.FindChild("Bar");
		// The bar's starting width is stored so UpdateHealthBar can scale from it.
		healthScale = healthFrame.transform.localScale;
	}
	public virtual void  UpdateHealthBar () {
		var healthFrame = healthBar.transform.FindChild("Bar");		
		// pcg is 1 at full life; at 5 of 10 the bar is half width and coloured midway between red
		// and green.
		var pcg = currentLife / life;
		
		healthFrame.renderer.material.color = Color.Lerp(Color.red, Color.green, pcg);
		healthFrame.transform.localScale = new Vector3(healthScale.x * pcg, 1, 1); 
	}
}
