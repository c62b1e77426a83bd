/*
 * Gives each cloud a sprite picked at random from the sprites array when it starts.
 */
using UnityEngine;
using System;

[Serializable]
public class CloudController : MonoBehaviour {
	public Sprite[] sprites;

	public void Start () {
		SpriteRenderer sRen = (SpriteRenderer)GetComponent("SpriteRenderer");
		sRen.sprite = sprites[UnityEngine.Random.Range(0, sprites.Length)];
	}

}
