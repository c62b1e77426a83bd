/*
 * Marks the hero as shielded through HeroController.hasShield while this object exists, and
 * follows the hero's position each frame. It clears the flag when destroyed after lifeTime
 * seconds; the bomb, electric and spike hazards check this flag before dealing damage.
 */
using System;
using UnityEngine;
[Serializable]
public class HeroShield : MonoBehaviour  {

	public float lifeTime;
	private Transform heroT;
	private Transform thisTransform;
	private HeroController hCtrl;

	// Use this for initialization
	public virtual void Start () {
		GameObject hero = GameObject.Find("Hero");
		heroT = hero.transform;
		hCtrl = (HeroController)hero.GetComponent(typeof(HeroController));
		thisTransform = transform;
		hCtrl.hasShield = true;
		
		Destroy(gameObject, lifeTime);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		thisTransform.position = heroT.position;
	}
	
	
	
	public virtual void OnDestroy() {
		hCtrl.hasShield = false;
	}
}
