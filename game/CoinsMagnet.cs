/*
 * Follows the hero for lifeTime seconds and sends each coin its trigger touches toward the hero
 * through CoinController.GoToHero.
 */
using System;
using UnityEngine;
[Serializable]
public class CoinsMagnet : MonoBehaviour {

	public float lifeTime;
	private Transform target;
	private Transform thisTransform;

	// Use this for initialization
	public virtual void Start () {
		target = GameObject.Find("Hero").transform;
		thisTransform = transform;
		
		Destroy(gameObject, lifeTime);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Copying the whole position every frame keeps the trigger centred on the hero, so the
		// size of this object's collider sets the magnet's reach.
		thisTransform.position = target.position;
	}
	
	public virtual void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "coin") {
			CoinController c = (CoinController)col.gameObject.GetComponent("CoinController");

			c.GoToHero();
		}
	}
}
