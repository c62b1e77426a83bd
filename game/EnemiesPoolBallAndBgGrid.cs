/*
 * Keeps a list of reusable inactive instances, drives a ball projectile, and lays out a background
 * grid. The ball takes a random sprite when enabled and damages enemies it hits. On any hit it
 * spawns a tinted split effect taken from a factory object named "BallSplitPool". The ball
 * deactivates itself instead of being destroyed, so its timer is rearmed in OnEnable and cancelled
 * in OnDisable.
 */
using UnityEngine;
using System;

[Serializable]
public class EnemiesPool : MonoBehaviour
{
	public GameObject pooledObject;
	public int pooledAmmount;
	
	public bool willGrow;

	private System.Collections.Generic.List<GameObject> pooledObjects;

	public void Start()
	{
		// All instances are made here, inactive, so GetPooledObject needs Start to have run first.
		pooledObjects = new System.Collections.Generic.List<GameObject>();
		
		for(int i = 0; i < pooledAmmount; i++) {
			GameObject obj = (GameObject) Instantiate(pooledObject);
			obj.SetActive(false);
			pooledObjects.Add(obj);
		}
	}
	
	/// <summary>
	/// Returns the first inactive instance in list order, and the caller activates it. When all are
	/// in use, willGrow adds one more, which unlike the prefilled ones is not deactivated here;
	/// without willGrow the result is null.
	/// </summary>
	public GameObject GetPooledObject()
	{
		for(int i = 0; i < pooledObjects.Count; i++) {
			if(!pooledObjects[i].activeInHierarchy) {
				return pooledObjects[i];
			}
		}
		
		if(willGrow) {
			GameObject obj = (GameObject) Instantiate(pooledObject);
			pooledObjects.Add(obj);
			return obj;
		}
		
		return null;
	}
}

[Serializable]
public class Ball : MonoBehaviour
{
	public float lifeTime = 1f;
	
	public Sprite[] sprites;
	public Sprite currentSprite;
	
	private SpriteRenderer spRender;
	private AudioSource hitSound;
	
	private GameObjectFactory BallSplitPool;

	public void Start () {
		hitSound = (AudioSource)(gameObject.AddComponent(typeof(AudioSource)));
		hitSound.playOnAwake = false;
		hitSound.clip = GameSounds.current.shootFire;
		hitSound.volume = GameSounds.current.volumeOf("shootFire");
		
		spRender = GetComponent("SpriteRenderer") as SpriteRenderer;
		
		GameObject bsControl = GameObject.Find("BallSplitPool");
		BallSplitPool = bsControl.GetComponent("GameObjectFactory") as GameObjectFactory;
	}
	
	public void OnEnable()
	{
		// Random.Range with int bounds excludes the upper one, so each index 0..Length-1 can be
		// picked; an empty array would throw.
		currentSprite = sprites[UnityEngine.Random.Range(0, sprites.Length)];
		
		// OnEnable can run before Start, while spRender is still unset, so the renderer is fetched
		// here too.
		if(!spRender) spRender = GetComponent("SpriteRenderer") as SpriteRenderer;
		
		spRender.sprite = currentSprite;
		
		// Deactivates after lifeTime seconds; OnDisable cancels pending invokes so a reused ball
		// starts with a fresh timer.
		Invoke("Destroy", lifeTime);
	}
	
	/// <summary>
	/// Only deactivates the object; it is called by name through Invoke.
	/// </summary>
	public void Destroy()
	{
		gameObject.SetActive(false);
	}
	
	public void OnDisable()
	{
		CancelInvoke();
	}
	
	/// <summary>
	/// Any collision plays the effect, but only objects tagged "enemy" take damage, equal to this
	/// ball's mass; the lifetime timer is then replaced by a 0.1 s deactivation.
	/// </summary>
	public void OnCollisionEnter2D(Collision2D col)
	{
		RunSplitEffect(transform.position);
		
		if(col.gameObject.tag == "enemy")
		{
			EnemyController enemyctrl = col.gameObject.GetComponent("EnemyController") as EnemyController;
			enemyctrl.ApplyDamage(rigidbody2D.mass);
		}
		
		CancelInvoke();
		
		Invoke("Destroy", 0.1f);
	}
	
	public void RunSplitEffect(Vector3 position)
	{
		if(hitSound) {
			hitSound.Play();
		}
		
		// These returns skip the visual effect when there is no factory, no free object or no
		// sprite; the sound has already played.
		if(!BallSplitPool) return; 
		
		GameObject ballsplitControl = BallSplitPool.GetPooledObject();
			
		if(ballsplitControl == null) return;
		
		if(!currentSprite) return;
		
		Color splitColor = default(Color);
		// The sprite name without "ball_" picks the tint, e.g. "ball_green" gives green; any other
		// name gives white.
		string color = currentSprite.name.Replace("ball_", string.Empty);
		
		if(color == "blue")
		{
			splitColor = new Color(77f / 255, 211f / 255, 245f / 255, 1f);
		}else if(color == "violet")
		{
			splitColor = new Color(192f / 255, 77f / 255, 245f / 255, 1f);
		}else if(color == "green")
		{
			splitColor = new Color(110f / 255, 212f / 255, 86f / 255, 1f);
		}else if(color == "yellow")
		{
			splitColor = new Color(216f / 255, 221f / 255, 68f / 255, 1f);
		} else {
			splitColor = Color.white;
		}
		
		// Position and colour are assigned before SetActive(true).
		ballsplitControl.transform.position = position;
		BallSplitController bsController = ballsplitControl.GetComponent("BallSplitController") as BallSplitController;
		bsController.splitColor = splitColor;
		
		ballsplitControl.SetActive(true);
	}
}

[Serializable]
public class BgGridCreator : MonoBehaviour
{
	public GameObject BlockBG;
	
	public Vector2 gridSize;
	public float blockSize = 1;

	public void Start()
	{
		CreateGrid();
	}
	
	/// <summary>
	/// Steps one cell at a time from -half to +half inclusive, in world coordinates around the
	/// origin: gridSize.x 4 gives i = -2..2, five columns, while 3 gives -1.5..1.5, four columns;
	/// blockSize sets the spacing.
	/// </summary>
	public void CreateGrid()
	{
		float halfWidth = gridSize.x / 2;
		float halfHeight = gridSize.y / 2;
		
		for(float i = (-halfWidth); i <= halfWidth; i += 1)
		{
			var x = i * blockSize;
			
			for(float j = (-halfHeight); j <= halfHeight; j += 1)
			{
				var y = j * blockSize;
				var obj = (GameObject)Instantiate(BlockBG,
							new Vector3(x, y, 0),
							Quaternion.identity);
				
				obj.transform.parent = transform;
			}
		}
	}
}
