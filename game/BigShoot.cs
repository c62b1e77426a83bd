/*
 * Turns on big-shot mode on the first object tagged "aim" while this object exists, and turns it
 * off when the object is destroyed after lifeTime seconds.
 */
using System;
using UnityEngine;
[Serializable]
public class BigShoot : MonoBehaviour  {

	public float lifeTime;
	private AimController aimCrlt;
	
	// Use this for initialization
	public virtual void Start () {
		GameObject [] aims = GameObject.FindGameObjectsWithTag("aim");

		if (aims.Length > 0)  {
			GameObject aim = aims[0];
			aimCrlt = (AimController)aim.GetComponent("AimController");
		}
		
		aimCrlt.isBigShoot = true;
		
		Destroy(gameObject, lifeTime);
	}
	
	public virtual void OnDestroy() {
		if(aimCrlt) aimCrlt.isBigShoot = false;
	}
}
