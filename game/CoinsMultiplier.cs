/*
 * Sets the hero's coinsBy2 or coinsBy3 flag for lifeTime seconds, chosen by multiplier, and clears
 * the same flag on destroy. Any other multiplier value sets nothing.
 */
using System;
using UnityEngine;
[Serializable]
public class CoinsMultiplier : MonoBehaviour  {

	public int multiplier;
	public float lifeTime;
	private HeroController hController;

	// Use this for initialization
	public virtual void Start () {
		GameObject hero = GameObject.Find("Hero");
		hController = (HeroController)hero.GetComponent("HeroController");

		if (multiplier == 2) hController.coinsBy2 = true;
		else if (multiplier == 3) hController.coinsBy3 = true;

		Destroy(gameObject, lifeTime);
	}
	
	public virtual void OnDestroy() {
		if (multiplier == 2) hController.coinsBy2 = false;
		else if (multiplier == 3) hController.coinsBy3 = false;
	}
}
