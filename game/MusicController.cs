/*
 * Fades this object's music in from silence up to the saved musicvol level at start, or down to
 * zero after FadeOut is called, and then stops fading.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[Serializable]
public class MusicController : MonoBehaviour {

	public int fadeTime = 10;
	public FadeType fadeType = FadeType.FadeIn;
	private float volume;

	// Use this for initialization
	public virtual void Start () {
		if (fadeType == FadeType.FadeIn) {
			audio.volume = 0;
			volume = GameState.GetCurrentFloat("musicvol");
			audio.Play();
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (fadeType == FadeType.disabled) return;

		if (fadeType == FadeType.FadeIn && audio.volume < volume) {
			// Fade speed is measured in volume per second. With fadeTime 10, a fade in gains 1/11
			// per second and takes about 11 seconds to reach full volume 1. A fade out loses 1/9
			// per second.
			audio.volume += Time.deltaTime / (fadeTime + 1);
		} else if (fadeType == FadeType.FadeOut && audio.volume > 0) {
			audio.volume -= Time.deltaTime / (fadeTime - 1);
		} else {
			fadeType = FadeType.disabled;
		}

	}

	public virtual void FadeOut(int time) {
		fadeTime = time;
		fadeType = FadeType.FadeOut;
	}
	
	public virtual void Pause() {
		audio.Pause();
	}
	
	public virtual void Resume() {
		audio.Play();
	}
}
