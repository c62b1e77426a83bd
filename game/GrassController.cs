/*
 * When the grass is collected, it spawns a coin burst at its position, sized from the hero's
 * coin-drop stat and any active multiplier, then removes the grass.
 */
using UnityEngine;

[System.Serializable]
public class GrassController : MonoBehaviour {
	public GameObject Coins;
	public bool hasShield = true;
	
	public virtual void Collected () {
		var hero = GameObject.Find("Hero");
		var hController = hero.GetComponent("HeroController") as HeroController;
		var heroData = hController.getHeroData() as HeroData;		
		var coinMul = 1;
			
		// The triple bonus wins when both flags are set.
		if(hController.coinsBy3) coinMul = 3;
		else if(hController.coinsBy2) coinMul = 2;

		var coinsGO = Instantiate(Coins, transform.position, Quaternion.identity) as GameObject;
		var coinMaster = coinsGO.GetComponent("SpacialCreator") as SpacialCreator;
		
		// For example, coinsdrop 1.5 with the double bonus gives 1.5*5*2 = 15; the cast drops any
		// fraction.
		coinMaster.CreateStars((int)(heroData.coinsdrop * 5 * coinMul));
		
		Destroy(gameObject);
	}
}
