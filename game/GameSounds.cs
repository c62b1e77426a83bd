/*
 * Holds the game's sound clips and an effects volume in one instance that survives scene loads.
 * Awake keeps the first instance as current and destroys later duplicates, then loads the effects
 * volume from GameState. volumeOf scales that volume per clip name.
 */
using System;
using UnityEngine;

[Serializable]
public class GameSounds : MonoBehaviour
{
	[NonSerialized]
	public static GameSounds current;

	public AudioClip chicken;
	public AudioClip craw;
	public AudioClip duck;
	public AudioClip owl;
	public AudioClip humming;
	public AudioClip enemyExplode;
	public AudioClip explode;
	public AudioClip hurt;
	public AudioClip jetpack;
	public AudioClip pickupCoin;
	public AudioClip ray;
	public AudioClip shootFire;
	public AudioClip shootTrigger;
	public AudioClip tictac;
	public AudioClip windBlow;
	public AudioClip shield;
	public AudioClip grass;
	public AudioClip powerup;
	public float volume;

	public virtual void Awake()
	{
		if (current == null)
		{
			current = this;
			// Marks the first instance to be kept when a new scene loads.
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
		// This runs even on a duplicate that has just been queued for destruction, so each Awake
		// reloads the saved volume into the kept instance.
		current.volume = GameState.GetCurrentFloat("fxvol");
	}

	/// <summary>
	/// With volume 0.6, "windBlow" gives 0.3, the coin and animal names give 0.2, and any other
	/// name gives 0.6.
	/// </summary>
	public virtual float volumeOf(string name)
	{
		float output;
		if (volume == 0)
		{
			output = volume;
		}
		else
		{
			switch (name)
			{
				case "windBlow":
					output = volume / 2.0f;
					break;

				case "pickupCoin":
				case "chicken":
				case "craw":
				case "duck":
				case "owl":
				case "humming":
					output = volume / 3.0f;
					break;

				default:
					output = volume;
					break;
			}
		}
		return output;
	}
}
