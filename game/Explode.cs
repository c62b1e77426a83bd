/*
 * Breaks the hero apart when it dies. Initialize sorts the hero model's transforms into body parts
 * to fling and gear to hide. RunExplosion hides the gear, detaches and launches the parts, and
 * starts a timer. Once runTime seconds pass, Update freezes time and shows the modal and backdrop.
 */
using UnityEngine;
using System.Collections;
using System;


[Serializable]
public class Explode : MonoBehaviour {


	public Camera guiCamera;
	public GameObject modal;
	public GameObject backDrop;
	public Vector3 modalPosition;
	public float runTime = 3;
	public float forceExplosion = 5;
	private float stopTime;

	private ArrayList bodyParts = new ArrayList();
	private ArrayList hideParts = new ArrayList();

	private string[] bodyPartsDef = new string[]{"backLeg", "frontLeg", "body", "head", "tail"};
	private string[] hidePartsDef = new string[]{"Gun", "jetpack"};
	private bool isRunning;
	private Camera worldCamera;



	public void Update () {
		if(isRunning && Time.time >= stopTime){
			isRunning = false;
			// A timeScale of 0 halts physics and scaled time for the rest of the game until
			// something restores it.
			Time.timeScale = 0;
			// modalPosition is in viewport coordinates of the GUI camera, for example 0.5, 0.5 for
			// the centre.
			modal.transform.position = guiCamera.ViewportToWorldPoint(modalPosition);
			modal.SetActive(true);
			backDrop.SetActive(true);
		}
			
	}


	public void Initialize(){
		// Child 0 is taken to be the hero model spawned by HeroController.
		Transform heroChild = transform.GetChild(0).transform;
		Component[] children = heroChild.GetComponentsInChildren( typeof(Transform) );
		foreach(Transform i in children){
			// Names must match exactly; transforms matching neither list are left in place.
			if( Array.IndexOf(bodyPartsDef, i.name) > -1 ) bodyParts.Add(i.gameObject);
			else if( Array.IndexOf(hidePartsDef, i.name) > -1 ) hideParts.Add(i.gameObject);
		}
	}


	public void RunExplosion () {
		isRunning = true;
		stopTime = Time.time + runTime;
		worldCamera = WorldSky.GetCamera ("Main Camera");
		if (worldCamera)((Shake)worldCamera.GetComponent ("Shake")).Shake (.05f, 0.0005f);

		foreach(GameObject i in hideParts){
			i.SetActive(false);
		}

		foreach(GameObject i in bodyParts){
			i.transform.parent = null;
			Rigidbody2D  rb = i.AddComponent("Rigidbody2D") as Rigidbody2D;
			// The force is scaled twice: the random vector is already up to forceExplosion long
			// and is multiplied again, so with 5 the push is up to 25.
			Vector2 insideCircle =  UnityEngine.Random.insideUnitCircle * forceExplosion;
			Vector3 v3 = new Vector3 (insideCircle.x, insideCircle.y, 0);
			rb.gravityScale = 3;
			rb.AddForce(v3 * forceExplosion);
			rb.AddTorque(30);
		}
	}

}
