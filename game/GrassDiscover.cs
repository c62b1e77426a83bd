/*
 * Follows the hero for lifeTime seconds. Whenever its trigger meets an object tagged "shield", it
 * applies 1000 damage through that object's ShieldController.ApplyDamage.
 */
using System;
using UnityEngine;
[Serializable]
public class GrassDiscover : MonoBehaviour  {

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
		// Moving with the hero keeps the trigger area around the hero.
		thisTransform.position = target.position;
	}
	
	public virtual void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "shield") {
			ShieldController shield = (ShieldController)col.gameObject.GetComponent("ShieldController");
			
			shield.ApplyDamage(1000);
		}
	}
}
