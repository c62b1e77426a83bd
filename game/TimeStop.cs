/*
 * Sets the hero's isTimeStop flag for lifeTime seconds while a ticking sound loops. It clears the
 * flag when the object is destroyed.
 */
using System;
using UnityEngine;
[Serializable]
public class TimeStop : MonoBehaviour {

	public float lifeTime;
	private HeroController hController;

	// Use this for initialization
	public virtual void Start () {
		GameObject hero = GameObject.Find("Hero");
		hController = (HeroController)hero.GetComponent("HeroController");

		hController.isTimeStop = true;


		// A looping tick source is added only if the object has no AudioSource yet; an existing
		// one is played as it is.
		if (!audio) {
			AudioSource s = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
			s.playOnAwake = false;
			s.clip = GameSounds.current.tictac;
	    	s.volume = GameSounds.current.volumeOf("tictac");
	    	s.loop = true;
		}

		if (audio && !audio.isPlaying) {
			audio.Play();
		}

		Destroy(gameObject, lifeTime);
	}
	
	public virtual void OnDestroy() {
		hController.isTimeStop = false;
	}
}
