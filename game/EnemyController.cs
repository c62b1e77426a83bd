using UnityEngine;

/// This class controls de enemy behaviour
[System.Serializable]
public class EnemyController : MonoBehaviour 
{
	public float lifeTakerMassRate = 1;
	public float life = 2;
	public GameObject Coins;
	public bool isDead;

	private GameObject Hero;
	private HeroController hController;
	private Animator anim;
	private Shake cameraShake;
	private AudioSource explodeFx;  
	private Rigidbody2D rigidb;
	private Transform thisTransform;
	private ParticleSystem plumes;
	private GameObject coins;
	private SpacialCreator coinsCreator;
	private float baseLife;
	
	/// Called when created, before the first OnEnable
	public void Awake ()
	{
		// baseLife records the inspector life so pooled enemies can be restored to full.
		this.baseLife = this.life;
	}

	/// Called on start
	public void Start () 
	{
		this.anim = GetComponent("Animator") as Animator;
		this.explodeFx = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		this.explodeFx.playOnAwake = false;
		this.explodeFx.clip = GameSounds.current.enemyExplode;
		this.explodeFx.volume = GameSounds.current.volumeOf("enemyExplode");
		Camera mainCamera = WorldSky.GetCamera("Main Camera");
		if (mainCamera)
		{
			this.cameraShake = mainCamera.GetComponent("Shake") as Shake;
		}
		this.Hero = GameObject.Find("Hero");
		this.hController = this.Hero.GetComponent("HeroController") as HeroController;
		this.rigidb = this.rigidbody2D;
		this.thisTransform = this.transform;
		this.plumes =  this.thisTransform.FindChild("Plumes").GetComponent("ParticleSystem") as ParticleSystem;
		// Each enemy makes its own coin spawner once, at Start, and reuses it on every death,
		// including after pooled reuse.
		this.coins = Instantiate(this.Coins, this.thisTransform.position, Quaternion.identity) as GameObject;
		this.coinsCreator = this.coins.GetComponent("SpacialCreator") as SpacialCreator;
	}

	/// Called each frame fixed
	public void FixedUpdate () 
	{
		if (this.hController.isTimeStop) this.rigidb.velocity = Vector2.zero;
	}
	
	/// Called when it receives dammages
	public void ApplyDamage (float mass) 
	{
		// Damage scales with mass, e.g. mass 1 at rate 1 takes 1 off the default life of 2.
		this.life -= mass * this.lifeTakerMassRate;
		this.plumes.Play();

		if (this.life <= 0)
		{
			this.isDead = true;
			this.explodeFx.Play();
			this.rigidb.isKinematic = true;
			this.gameObject.collider2D.enabled = false;
			this.anim.SetTrigger("Kill");
			HeroData info = (HeroData)this.hController.getHeroData();

			var value = 1;
			// coinsBy3 overrides coinsBy2; the drop is coinsdrop times 1, 2 or 3, truncated to
			// int.
			if (this.hController.coinsBy3) value = 3;
			else if (this.hController.coinsBy2) value = 2;

			this.coins.transform.position = this.thisTransform.position;
			this.coinsCreator.CreateStars((int)(info.coinsdrop * value));
			if (this.cameraShake)
			{
				this.cameraShake.Shake(0.025f, 0.001f);
			}
			this.life = this.baseLife;
			// CancelInvoke clears any pending call so only one Destroy is queued; the 0.8 s delay
			// leaves time for the kill animation.
			this.CancelInvoke();
			this.Invoke("Destroy", 0.8f);
		}
	}

	/// <summary>
	/// Runs on every reactivation from the pool, resetting state that a death changed; Awake has
	/// already taken baseLife from the inspector life.
	/// </summary>
	public void OnEnable()
	{
		this.isDead = false;
		this.life = this.baseLife;
		if (this.explodeFx) this.explodeFx.Stop();
		this.rigidbody2D.isKinematic = false;
		this.gameObject.collider2D.enabled = true;
	}

	/// Called when it must be destroyed
	public void Destroy () 
	{
		if (this.explodeFx) this.explodeFx.Stop();
		// Keeps the global alive count in step with SpawmEnemy's increment; the enemy goes back to
		// the pool rather than being destroyed.
		WorldSky.SpawnEnemies -- ;
		gameObject.SetActive(false);
	}

	/// When controller is disabled ( vissible = false )
	public void OnDisable () 
	{
		this.CancelInvoke();
	}
}
