/*
 * Spawns clouds on a fixed timer. Start records whether any powerups or traps are available and
 * schedules SpamClouds every spawmTime seconds. Each tick takes one object from each enabled pool
 * and places it under the factory at a random height with a random horizontal velocity.
 */
using UnityEngine;
using System;


[Serializable]
public class CloudFactory : MonoBehaviour {

	public GameObjectFactory CloudPool;
	public GameObjectFactory CloudPowerUpPool;
	public GameObjectFactory CloudTrapPool;
	public float minY;
	public float maxY;
	public float forceMin;
	public float forceMax;
	public float spawmTime;
	bool hasPowerups;
	bool hasTraps;





	public void Start () {
		hasPowerups = WorldSky.GetAvailablePowerups().length > 0;
		hasTraps = WorldSky.GetAvailableTraps().length > 0;
		// The first spawn comes after spawmTime seconds, not at once.
		InvokeRepeating("SpamClouds",spawmTime, spawmTime );
	}



	public void SpamClouds () {
		InitializeCloud(CloudPool.GetPooledObject());
		if(hasPowerups)InitializeCloud(CloudPowerUpPool.GetPooledObject());
		if(hasTraps)InitializeCloud(CloudTrapPool.GetPooledObject());
	}

	public void InitializeCloud (GameObject cloudObj) {
		// A null from a pool means nothing is spawned for that pool on this tick.
		if( cloudObj == null) return;
		cloudObj.transform.position = GetStartPosition();
		cloudObj.transform.parent = transform;
		cloudObj.SetActive(true);
		cloudObj.rigidbody2D.velocity = new Vector2(UnityEngine.Random.Range(forceMin, forceMax), 0);
	}

	public Vector3 GetStartPosition () {
		Vector3 cloudFactoryPos = transform.position;
		float randY = UnityEngine.Random.Range(cloudFactoryPos.y + minY, cloudFactoryPos.y + maxY);

		// Keeps the factory's x and fixes z at 30; with the factory at y 0, minY -2 and maxY 5,
		// the cloud's y falls between -2 and 5.
		return new Vector3(cloudFactoryPos.x, randY, 30);
	}

}
