/*
 * Tracks whether an on-screen button is held and shows its state through material alpha. Alpha is
 * 1 while held and 0.4 when released. Down and stay set pressed; up and exit clear it, so sliding
 * off the button also releases it.
 */
using System;
using UnityEngine;

[Serializable]
public class MobileJoystickButton : MonoBehaviour
{
	public string type;
	public bool pressed;
	private Material mat;
	private float alphaActive;
	private float alphaInactive;

	public MobileJoystickButton()
	{
		alphaActive = 1;
		alphaInactive = 0.4f;
	}

	public virtual void Start()
	{
		// Uses the renderer's material, which later alpha changes modify.
		mat = transform.renderer.material;
		Color color = mat.color;
		color.a = alphaInactive;
		mat.color = color;
	}

	public virtual void OnTouchStay()
	{
		pressed = true;
		Color color = mat.color;
		color.a = alphaActive;
		mat.color = color;
	}

	public virtual void OnTouchDown()
	{
		pressed = true;
		Color color = mat.color;
		color.a = alphaActive;
		mat.color = color;
	}

	public virtual void OnTouchUp()
	{
		pressed = false;
		Color color = mat.color;
		color.a = alphaInactive;
		mat.color = color;
	}

	public virtual void OnTouchExit()
	{
		pressed = false;
		Color color = mat.color;
		color.a = alphaInactive;
		mat.color = color;
	}
}
