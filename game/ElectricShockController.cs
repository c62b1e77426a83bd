using UnityEngine;

/// This class handles the lightning effect
[System.Serializable]
public class ElectricShockController : MonoBehaviour 
{
	public Material rayMaterialHero;
	public Material rayMaterialCloud;

	private LineRenderer line;
	private GameObject from;
	private GameObject to;
	private bool fired;

	/// At each frame it creates the lightning effect
	public void Update () 
	{
		// Does nothing until Fire has set both ends; if either object is destroyed the bolt stops
		// updating.
		if (from && to) 
		{
			UnityScript.Lang.Array arr = this.CreateBolt (from.transform.position, to.transform.position);
			line.SetVertexCount(arr.length);
			line.SetWidth(0.08f, 0.08f);
			for (int i = 0; i < arr.length; i++) {
				line.SetPosition(i, (Vector3)arr[i]);
			}
			// The target is held still every frame while the bolt is drawn.
			to.rigidbody2D.velocity = Vector2.zero;
			// Damage and self-destruction are scheduled once; fired blocks repeats during the 0.1
			// s before the object is removed.
			if(!fired) {
				if(from.tag == "powerup") {
					EnemyController eController = to.GetComponent("EnemyController") as EnemyController;
					// 1000 damage is meant to kill any enemy outright; only bolts from a "powerup"
					// source deal damage.
					eController.ApplyDamage(1000);
				}
				Destroy (gameObject, 0.1f);
			}
			fired = true;
		}
	}
	
	/// From is where the lightning comes from, 
	/// to the place where it goes to
	public void Fire (GameObject start, GameObject end) 
	{
		line = (LineRenderer)this.gameObject.GetComponent("LineRenderer");
		from = start;
		to = end;
		// Tags other than these two keep the renderer's current material.
		switch (from.tag) {
		case "cloudtrap":
			renderer.material = rayMaterialCloud;
			break;
		case "powerup":
			renderer.material = rayMaterialHero;
			break;
		}
	}

	/// Creates the coords for the lightning effect
	public UnityScript.Lang.Array CreateBolt ( Vector2 source, Vector2 dest) 
	{
		UnityScript.Lang.Array arr = new UnityScript.Lang.Array();
		arr.Add(new Vector3(source.x, source.y, 0));

		// Produces 10 points: the exact source, 8 jittered points at 10%..80% of the way, then the
		// exact dest. Each jitter is up to 1/3 unit in any direction.
		for (int i = 1; i < 9; i++) 
		{
			Vector2 lerp = Vector2.Lerp(source, dest, i / 10f);
			Vector2 perp = Random.insideUnitCircle;
			lerp.x += perp.x / 3;
			lerp.y += perp.y / 3;
			
			arr.Add(new Vector3(lerp.x, lerp.y, 0));
		}

		arr.Add(new Vector3(dest.x, dest.y, 0));
		
		return arr;
	}
}
