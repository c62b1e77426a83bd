/*
 * Shows how much grass is left before the next unlock during play. Start captures that amount once
 * as baseGrass. Each time refresh is set, Update subtracts the hero's current grass from it and
 * shows the result, which hides again after five seconds. When the remainder reaches zero, it
 * saves progress and loads the comic or the main menu.
 */
using System;
using UnityEngine;

[Serializable]
public class GrassLeftController : MonoBehaviour
{
	public Camera guiCamera;
	public HeroController heroCtrl;
	public GameObject msg;
	public TextMesh quantity;
	public bool refresh;
	public float FadeSpeed = 1;
	private int lastShown;
	private int baseGrass;
	private bool finishedGame;

	public virtual void Start()
	{
		baseGrass = (int)GameState.GetGrassForNextUnlock();
		lastShown = -1;
		// Refresh is off during the tutorial, and Update also clears it if the tutorial is still
		// running.
		refresh = !WorldSky.IsOnTutorial;
		HideMe();
		float percentage = GameState.GetGrassPercentage();
		// A finished game disables all further updates.
		if (percentage >= 100) finishedGame = true;
	}

	public virtual void Update()
	{
		if (finishedGame) return;
		if (refresh)
		{
			if (WorldSky.IsOnTutorial) refresh = false;
			else
			{
				// Dropping the pending hide restarts the five-second timer on each refresh.
				CancelInvoke("HideMe");
				// With baseGrass 2 and 1 grass collected, the remainder is 1; the text changes
				// only when that value differs from the last one shown.
				float grassShow = baseGrass - heroCtrl.grass;
				if (grassShow != lastShown)
				{
					if (grassShow == 0)
					{
						heroCtrl.SaveCurrentGrassAndCoins();
						// Resets the clock before loading the next scene, in case it was paused.
						Time.timeScale = 1;
						if (GameState.ShowNewHeroPage() > 0) Application.LoadLevel("Comic");
						else
						{
							GameState.ShowNewLastPower = true;
							Application.LoadLevel("MainMenu");
						}
						return;
					}
					quantity.text = grassShow.ToString();
					lastShown = (int)grassShow;
					ShowMe();
				}
				Invoke("HideMe", 5);
				refresh = false;
			}
		}
	}

	/// <summary>
	/// Sets the alpha of every direct child renderer of msg to the target value.
	/// </summary>
	public virtual void FadeAll(float from, float to)
	{
		foreach (Transform t in msg.transform)
		{
			Color tColor = t.gameObject.renderer.material.color;
			tColor.a = to;
			t.gameObject.renderer.material.color = tColor;
		}
	}

	public virtual void ShowMe()
	{
		FadeAll(0, 1);
	}

	public virtual void HideMe()
	{
		FadeAll(1, 0);
	}
}
