/*
 * Handles the pause modal's exit, retry and resume buttons. Exit and retry save the hero's grass
 * and coins, stop enemy spawning and hide the pause banner before leaving the scene. Scene changes
 * go through ShowFullAd, which counts leaves and shows a full-screen ad on every third one instead
 * of loading directly.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseModalController : MonoBehaviour
{
	public HeroController HeroController;
	public PauseController PauseController;
	public Camera guiCamera;
	public GameObject pauseButton;
	public LoadingController LoadingCtrl;
	private GameObject MobileJoystick;
	private MusicController BackMusic;
	private bool showningAd;

	public virtual void Start()
	{
		// Looks up the joystick by its instance name; it may be absent, so each use checks for it.
		MobileJoystick = GameObject.Find("MobileJoystick(Clone)");
		GameObject musicGo = GameObject.Find("Music");
		BackMusic = musicGo.GetComponent("MusicController") as MusicController;
	}

	public virtual void Update()
	{
		if (showningAd) return;
		// While the modal is open, the pause button and joystick are hidden again every frame.
		if (gameObject.activeSelf)
		{
			pauseButton.SetActive(false);
			if (MobileJoystick) MobileJoystick.SetActive(false);
		}
	}

	public virtual void onTapButton(string which)
	{
		// Ignores taps that arrive while the modal is hidden.
		if (!gameObject.activeSelf) return;
		switch (which)
		{
			case "exit":
				ExitWorld();
				break;
			case "retry":
				Retry();
				break;
			case "resume":
				pauseButton.SetActive(true);
				if (MobileJoystick) MobileJoystick.SetActive(true);
				PauseController.Resume();
				break;
		}
	}

	public virtual void Retry()
	{
		HeroController.SaveCurrentGrassAndCoins();
		WorldSky.SpawnEnemies = 0;
		AdsController.current.HideBanner("pause");
		ShowFullAd("World");
	}

	public virtual void ExitWorld()
	{
		HeroController.SaveCurrentGrassAndCoins();
		WorldSky.SpawnEnemies = 0;
		AdsController.current.HideBanner("pause");
		// A new hero page goes straight to the comic and skips the ad count.
		int page = GameState.ShowNewHeroPage();
		if (page > 0)
		{
			Time.timeScale = 1;
			Application.LoadLevel("Comic");
		}
		else
		{
			ShowFullAd("MainMenu");
		}
	}

	/// <summary>
	/// A static counter keeps its value across scene loads. Starting from 0, the first two calls
	/// load the scene and the third shows the ad and resets the counter to 0.
	/// </summary>
	public virtual void ShowFullAd(string type)
	{
		GameState.AdsCounter++;
		if (GameState.AdsCounter >= 3)
		{
			GameState.AdsCounter = 0;
			LoadingCtrl.ShowFull();
			showningAd = true;
			AdsController.current.ShowFullScreenAd(type);
		}
		else
		{
			// Time must be unfrozen before loading, because pausing set timeScale to 0.
			Time.timeScale = 1;
			Application.LoadLevel(type);
		}
	}
}
