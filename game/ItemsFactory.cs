/*
 * Spawns grass wrapped in a shield at random points in the from-to rectangle, once per interval
 * while active, until the scene holds maxGrass grass-tagged objects. During the tutorial it starts
 * inactive, creates one pair after ten seconds and keeps it for the tutorial getters, then polls
 * every five seconds and turns regular spawning on once the tutorial ends.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ItemsFactory : MonoBehaviour {
	public bool isActive = true;
	public Vector2 from;
	public Vector2 to;
	public int maxGrass = 20;
	public float spawmGrassTime = 1.0f;
	private float nextGrassTime;
	public GameObject Shield;
	public GameObject Grass;
	private GameObject grassTutorial, shieldTutorial;

	public virtual IEnumerator Start() {
		if(WorldSky.IsOnTutorial) {
			isActive = false;
			// Polling starts at the same ten-second mark as the single tutorial spawn below.
			InvokeRepeating("CheckTutorial", 10.0f, 5.0f);
			yield return new WaitForSeconds(10);
			CreateOne();
		}
	}
	public virtual void CheckTutorial () {
			if(!WorldSky.IsOnTutorial) {
				isActive = true;
				CancelInvoke("CheckTutorial");	
			}
	}
	public virtual GameObject GetGrassTutorial () {
		return grassTutorial;
	}
	public virtual GameObject GetShieldTutorial () {
		return shieldTutorial;
	}
	public virtual void CreateOne () {
		var grasses = GameObject.FindGameObjectsWithTag("grass");
		// The cap counts every grass-tagged object in the scene, not only this factory's children.
		if( grasses.Length < maxGrass) {
			var toRand = Random.Range(from.x, to.x);
			var toY = Random.Range(from.y, to.y);
			var shield = Instantiate(Shield, new Vector3(toRand, toY, 0), Quaternion.identity) as GameObject;
			var grass = Instantiate(Grass) as GameObject;

			shield.transform.parent = transform;
			// Nesting the grass under the shield makes it move with the shield until the broken
			// shield unparents it.
			grass.transform.parent = shield.transform;
			grass.transform.localPosition = Vector3.zero;
			
			var shieldController = shield.GetComponent("ShieldController") as ShieldController;
			// The shield needs this reference to release the grass when it breaks.
			shieldController.grass = grass;
			
			if(WorldSky.IsOnTutorial) {
				grassTutorial = grass;
				shieldTutorial = shield;
			}
		}
	}
	public virtual void Update () {
		if(isActive && Time.time > nextGrassTime) {
			CreateOne();
			// The delay counts from the spawn frame: with spawmGrassTime 1 and a spawn at t=5.02,
			// the next one comes on the first frame after t=6.02.
			nextGrassTime = Time.time + spawmGrassTime;
		}
	}
}
