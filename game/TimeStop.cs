using System;
using UnityEngine;
[Serializable]
public class TimeStop : MonoBehaviour {

	public float lifeTime;
	private HeroController hController;

	// Use this for initialization
	public virtual void Start () {
		GameObject hero = GameObject.Find("Hero");
		hController = (HeroController)(object)hero.GetComponent("HeroController");

		hController.isTimeStop = true;


		// Adds a looping tick-tock source only when none exists; an existing source is kept.
		if (((bool)((Component)this).audio) == false) {
			AudioSource s = (AudioSource)((GameObject)((Component)this).gameObject).AddComponent(typeof(AudioSource));
			s.playOnAwake = false;
			s.clip = GameSounds.current.tictac;
	    	s.volume = GameSounds.current.volumeOf("tictac");
	    	s.loop = true;
		}

		// Starts sound unless it is already playing, for example via playOnAwake.
		if (((bool)((Component)this).audio) && !((Component)this).audio.isPlaying) {
			((Component)this).audio.Play();
		}

		UnityEngine.Object.Destroy((UnityEngine.Object)((Component)this).gameObject, lifeTime);
	}
	
	/// <summary>
	/// Time stop ends with this object, after lifeTime seconds.
	/// </summary>
	public virtual void OnDestroy() {
		hController.isTimeStop = false;
	}
}
