/*
 * Pins a pause button to a viewport point of the GUI camera and toggles the pause state on each
 * touch. Pausing shows the modal and backdrop, freezes game time with timeScale 0, pauses the
 * music and the camera's audio, and shows a banner ad. Resume reverses each of these steps and is
 * also called from the pause modal.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseController : MonoBehaviour
{
	public Camera guiCamera;
	public Vector3 viewportPosition;
	public GameObject modal;
	public GameObject backDrop;
	public Vector3 modalPosition;
	private MusicController BackMusic;
	private AudioSource BgSound;
	private bool paused;

	public virtual void Start()
	{
		// Start fails if no object named "Music" exists in the scene.
		GameObject musicGo = GameObject.Find("Music");
		BackMusic = musicGo.GetComponent("MusicController") as MusicController;
		Camera camera = WorldSky.GetCamera("Main Camera");
		BgSound = camera.GetComponent("AudioSource") as AudioSource;
	}

	public virtual void Update()
	{
		// Repositioning every frame keeps the button at the same screen spot when the camera
		// moves.
		transform.position = guiCamera.ViewportToWorldPoint(viewportPosition);
	}

	public virtual void OnTouchDown(Vector2 point)
	{
		paused = !paused;
		if (paused)
		{
			modal.transform.position = guiCamera.ViewportToWorldPoint(modalPosition);
			modal.SetActive(true);
			backDrop.SetActive(true);
			Time.timeScale = 0;
			BackMusic.Pause();
			BgSound.Pause();
			AdsController.current.ShowBanner("pause");
		}
		else
		{
			Resume();
		}
	}

	public virtual void Resume()
	{
		modal.SetActive(false);
		backDrop.SetActive(false);
		Time.timeScale = 1;
		BackMusic.Resume();
		// The camera's audio is restarted with Play, not resumed.
		BgSound.Play();
		paused = false;
		AdsController.current.HideBanner("pause");
	}
}
