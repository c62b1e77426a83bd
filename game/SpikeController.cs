/*
 * Damages the hero by damage on each physical collision with an object tagged "hero", unless
 * HeroController reports an active shield.
 */
using System;
using UnityEngine;
[Serializable]
public class SpikeController : MonoBehaviour
{
	public float damage;
	private HeroController heroCtrl;
	
	// Use this for initialization
	public virtual void Start () {
		heroCtrl = GameObject.Find("Hero").GetComponent("HeroController") as HeroController;
	}
	
	public virtual void OnCollisionEnter2D(Collision2D col) {
		if (col.gameObject.tag == "hero") {
            if (this.heroCtrl.hasShield) return;
			
			heroCtrl.TakeDamage(this.damage);
		}
	}
}
