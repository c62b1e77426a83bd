/*
 * Removes clouds that enter this trigger: plain and powerup clouds are deactivated, while a trap
 * is destroyed and its parent deactivated.
 */
using UnityEngine;
using System;

[Serializable]
public class CloudDestroyerController : MonoBehaviour {

	public void OnTriggerEnter2D (Collider2D col) {
		string t = col.gameObject.tag;
		if(t == "cloud" || t == "cloudpowerup")col.gameObject.SetActive(false);

		else if(t == "cloudtrap") {
			GameObject cp = col.gameObject.transform.parent.gameObject;
			col.gameObject.transform.parent = null;
			
			Destroy(col.gameObject);
			cp.SetActive(false);
		}
	}



}
