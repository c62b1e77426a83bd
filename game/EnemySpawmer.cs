/*
 * Spawns pooled enemies at this spawner's starting position on a timer. Start maps each index in
 * WorldSky's available list to a name in enemies and loads the matching Pool factory into that
 * slot. Spawn runs every spawmRate seconds after a 2 s delay, checks grass, the global enemy count
 * and availability, and then SpawmEnemy takes an object from the chosen pool.
 */
using UnityEngine;

/// This class controls the creation of the enemies
[System.Serializable]
public class EnemySpawmer : MonoBehaviour 
{
	public float spawmRate = 5;
	public float spawmMax = 6;
	
	private int aliveEnemies;
	private GameObject hero;
	private HeroController heroCtrl;
	private UnityScript.Lang.Array availables;
	private string[]  enemies = {"Chicken", "Dove", "Humming", "Bat", "Owl", "Crow"};
	private GameObjectFactory[] EnemyPools = new GameObjectFactory[6];
	private Vector3 initPos;
	private int baseGrass;
	
	/// Called on start
	public void Start () 
	{
		this.hero = GameObject.Find("Hero");
		this.heroCtrl = this.hero.GetComponent("HeroController") as HeroController;
		this.baseGrass = GameState.GetCurrent ("grass"); 
		this.availables = WorldSky.GetAvailableEnemies();
		for (int i = 0;  i < this.availables.length; i++) 
		{
			// For example, index 1 looks up an object named DovePool; any slot with no pool found
			// stays null.
			GameObject pool = GameObject.Find( this.enemies[(int)this.availables[i]] + "Pool" );
			if (pool)
			{
				this.EnemyPools[(int)this.availables[i]] = pool.GetComponent("GameObjectFactory") as GameObjectFactory;
				this.EnemyPools[(int)this.availables[i]].Load();
			}
		}
		this.initPos = this.transform.position;
		this.InvokeRepeating("Spawn", 2, this.spawmRate);
	}
	public GameObject SpawnTutorialEnemy ()
	{
		return this.SpawmEnemy(0);
	}
	
	public void Spawn () 
	{
		if (!gameObject.activeInHierarchy) return;
		float totalGrass = this.heroCtrl.grass + this.baseGrass;
		if (totalGrass < 2) return;
		if (WorldSky.SpawnEnemies >= this.spawmMax) return;
		var enemyIdx = 0;
		if (this.availables == null) this.availables = WorldSky.GetAvailableEnemies();
		// A random type is drawn only when more than one is available; otherwise slot 0 is used.
		if (this.availables.length > 1) 
		{
			enemyIdx = (int)this.availables[Random.Range( 0, this.availables.length)];
		}
		this.SpawmEnemy(enemyIdx);
	}
	
	public GameObject SpawmEnemy(int enemyIdx)
	{
		GameObject enemy = this.EnemyPools[enemyIdx].GetPooledObject();
		// When the pool yields null, nothing is counted, so WorldSky.SpawnEnemies grows only for
		// enemies actually placed; EnemyController.Destroy decrements it.
		if (enemy == null) return null;
		enemy.transform.position = this.initPos;
		enemy.transform.rotation = Quaternion.identity;
		enemy.SetActive(true);
		WorldSky.SpawnEnemies ++;
		LookingTarget lController = enemy.GetComponent("LookingTarget") as LookingTarget;
		lController.target = this.hero.transform;
		return enemy;
	}
}
