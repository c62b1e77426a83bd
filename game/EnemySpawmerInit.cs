/*
 * Switches the scene's spawners on and off. In the tutorial only the first spawner runs until
 * WorldSky reports the tutorial over. Otherwise, once total grass reaches 2, spawners run only
 * while the hero's grass is above the value recorded in lastGrass.
 */
using UnityEngine;

/// This class sets the spawners in the scene
[System.Serializable]
public class EnemySpawmerInit : MonoBehaviour 
{
	public GameObject[] Spawmers;
	public HeroController heroCtrl;
	private int baseGrass;
	private int lastGrass;
	
	/// Called on start
	public void Start () 
	{
		WorldSky.SpawnEnemies = 0;
		this.baseGrass = GameState.GetCurrent ("grass");
		this.lastGrass = (int)this.heroCtrl.grass;
		if (WorldSky.IsOnTutorial)
		{
			this.Spawmers[0].SetActive(true);
			this.InvokeRepeating("CheckTutorial", 10, 5);
		}
		else
		{
			this.ActivateSpawmers (true);
		}
	}
	
	/// Check tutorial
	public void CheckTutorial () 
	{
		if (!WorldSky.IsOnTutorial)
		{
			this.CancelInvoke("CheckTutorial");
			this.ActivateSpawmers(true);
		}
	}
	
	public GameObject CreateEnemyTutorial () 
	{
		EnemySpawmer Spawmer = this.Spawmers[0].GetComponent("EnemySpawmer") as EnemySpawmer;
		return Spawmer.SpawnTutorialEnemy();
	}
	
	/// Active or deactive spawmers
	public void ActivateSpawmers (bool active) 
	{
		for (int i = 0; i < this.Spawmers.Length ; i++) 
		{
			this.Spawmers[i].SetActive(active);
		}
	}
	
	/// Called each frame
	public void Update ()
	{
		float totalGrass = this.heroCtrl.grass + this.baseGrass;
		if (totalGrass < 2) return;
		// Each frame of growth queues another UpdateGrass. The first one fires 10 s after growth
		// began, cancels the rest and records the current grass (say 4 after a lastGrass of 3), so
		// spawning stops until grass passes that value.
		if (this.lastGrass >= this.heroCtrl.grass ) this.ActivateSpawmers(false);
		else 
		{
			this.ActivateSpawmers(true);
			this.Invoke("UpdateGrass", 10);
		}
	}
	
	public void UpdateGrass ()
	{
		this.CancelInvoke ("UpdateGrass");
		this.lastGrass = (int)this.heroCtrl.grass;
	}

}
