/*
 * Makes a cloud carry a randomly chosen powerup. Each activation picks an available powerup name
 * and the sprite at the same index. When the hero touches the cloud, it plays its burst and sound,
 * spawns the matching powerup prefab, hides, and deactivates itself a tenth of a second later. At
 * most one instance of each powerup kind is kept in puActives, and a new catch destroys the
 * previous one first.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class CloudPowerupController : MonoBehaviour {
	
	public Sprite[] sprites;
	public GameObject[] Powerups;
	string currentName;
	UnityScript.Lang.Array availables;
	SpriteRenderer spRenderer;
	ParticleSystem ps;
	/// <summary>
	/// Guards against a second trigger from the hero starting another CreatePowerUp before the
	/// cloud is deactivated.
	/// </summary>
	bool catched;
	private AudioSource thisAudio;

	private GameObject[] puActives;

	public void Awake () {
		availables = WorldSky.GetAvailablePowerups();
		spRenderer = (SpriteRenderer)GetComponent("SpriteRenderer");
		ps = (ParticleSystem)transform.FindChild("ShieldExplode").GetComponent("ParticleSystem");
		puActives = new GameObject[Powerups.Length];

		thisAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		thisAudio.playOnAwake = false;
		thisAudio.clip = GameSounds.current.powerup;
		thisAudio.volume = GameSounds.current.volumeOf("powerup");
		
	}



	public void OnEnable () {
		spRenderer.enabled = true;
		catched = false;

		// With no powerups available, the name and sprite from the previous activation stay.
		if(availables == null || (availables != null && availables.length == 0))return;
		int r = UnityEngine.Random.Range(0, availables.length);
		spRenderer.sprite = sprites[r];
		currentName = (string)availables[r];
	}

	

	public void OnTriggerEnter2D (Collider2D col) {

		if(col.gameObject.tag == "hero" && !catched){
			catched = true;
			StartCoroutine(CreatePowerUp());
		}
	}


	public IEnumerator CreatePowerUp () {
		ps.Play();
		thisAudio.Play();
		// The index is the name's position in GameState's powerup list, so Powerups and puActives
		// follow that order, not the order of availables.
		int idx = System.Array.IndexOf( GameState.GetPowerUps (), currentName );
		if(puActives[idx]){
			Destroy(puActives[idx]);
			// Waits a frame after destroying the old instance before creating the new one.
			yield return null;
		}

		puActives[idx] = (GameObject)Instantiate( Powerups[idx] );


		spRenderer.enabled = false;
		yield return new WaitForSeconds(.1f);

		ps.Stop();
		gameObject.SetActive(false);
		
	}

}
