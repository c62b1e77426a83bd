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
		// Pressed shows full alpha; released shows 0.4.
		alphaActive = 1;
		alphaInactive = 0.4f;
	}

	public virtual void Start()
	{
		// renderer.material returns this renderer's own material instance, so tinting one button
		// leaves the others alone.
		mat = transform.renderer.material;
		float alpha = alphaInactive;
		Color color = mat.color;
		color.a = alpha;
		mat.color = color;
	}

	public virtual void OnTouchStay()
	{
		pressed = true;
		float alpha = alphaActive;
		Color color = mat.color;
		color.a = alpha;
		mat.color = color;
	}

	public virtual void OnTouchDown()
	{
		pressed = true;
		float alpha = alphaActive;
		Color color = mat.color;
		color.a = alpha;
		mat.color = color;
	}

	public virtual void OnTouchUp()
	{
		pressed = false;
		float alpha = alphaInactive;
		Color color = mat.color;
		color.a = alpha;
		mat.color = color;
	}

	/// <summary>
	/// Sliding a finger off the button counts as a release and clears pressed.
	/// </summary>
	public virtual void OnTouchExit()
	{
		pressed = false;
		float alpha = alphaInactive;
		Color color = mat.color;
		color.a = alpha;
		mat.color = color;
	}
}
