/*
 * Per-hero stats read from the spawned hero model; HeroController uses life, weight and damage.
 */
using UnityEngine;
using System;


[Serializable]
public class HeroData : MonoBehaviour {

	public float life;
	public float damage;
	public float weight;
	public float coinsdrop;
	public float cost;
}
