using UnityEngine;

/// This class controls the egg dropped behaviour
[System.Serializable]
public class DoveEggController : MonoBehaviour 
{
	public float lifeTime = 1;
	private HeroController heroCtrl;
	
	/// Called on start
	public void Start () 
	{
		this.heroCtrl = GameObject.Find("Hero").GetComponent("HeroController") as HeroController;
		// Eggs that miss expire after lifeTime seconds.
		Destroy(this.gameObject, this.lifeTime);
	}
	
	/// Called when it collides with hero
	public void OnCollisionEnter2D(Collision2D col) 
	{
		if (col.gameObject.tag == "hero")
		{
			// Damage equals the egg's Rigidbody2D mass, so it is tuned through the egg prefab.
			this.heroCtrl.TakeDamage(this.rigidbody2D.mass);
			Destroy(this.gameObject);
		}
	}
	
}
