/*
 * Reads the on-screen stick and its two buttons, and can make any of them pulse for tutorial
 * hints. Start records each sprite's starting alpha. Highlight schedules a repeating fade every
 * tiltSpeed seconds, and each scheduled call starts a TiltFade coroutine and stores it.
 * StopHighlight cancels the schedule, stops the stored coroutine and restores the recorded alpha.
 */
using System;
using UnityEngine;

[Serializable]
public class MobileJoystick : MonoBehaviour
{
	public MobileJoystickAxe AxeControl;
	public MobileJoystickButton FireButton;
	public MobileJoystickButton PropellerButton;
	private SpriteRenderer AxeSp;
	private SpriteRenderer FireSp;
	private SpriteRenderer PropelSp;
	/// <summary>
	/// Starting alphas, read once in Start and used as the resting value for the fades.
	/// </summary>
	private float AxeAlpha;
	private float FireAlpha;
	private float PropelAlpha;
	/// <summary>
	/// These flags stop a second Highlight call from scheduling another repeat.
	/// </summary>
	private bool AxeTilting;
	private bool FireTilting;
	private bool PropelTilting;
	private float tiltSpeed = 1;
	/// <summary>
	/// Only the most recently started fade per control is kept, and only that one is stopped.
	/// </summary>
	private System.Collections.IEnumerator AxeFade;
	private System.Collections.IEnumerator FireFade;
	private System.Collections.IEnumerator PropelFade;

	public virtual void Start()
	{
		AxeSp = AxeControl.GetComponent("SpriteRenderer") as SpriteRenderer;
		PropelSp = PropellerButton.GetComponent("SpriteRenderer") as SpriteRenderer;
		FireSp = FireButton.GetComponent("SpriteRenderer") as SpriteRenderer;
		AxeAlpha = AxeSp.color.a;
		FireAlpha = FireSp.color.a;
		PropelAlpha = PropelSp.color.a;
	}

	public virtual Vector2 GetAxePosition()
	{
		return AxeControl.GetCurrent();
	}

	public virtual bool isFirePressed()
	{
		return FireButton.pressed;
	}

	public virtual bool isPropellerPressed()
	{
		return PropellerButton.pressed;
	}

	public virtual void Highlight(string which)
	{
		switch (which)
		{
			case "axe":
				if (!AxeTilting)
				{
					AxeTilting = true;
					// The first pulse starts after 0.1 seconds, then one pulse follows every
					// tiltSpeed seconds.
					InvokeRepeating("TiltFadeAxe", 0.1f, tiltSpeed);
				}
				break;
			case "propeller":
				if (!PropelTilting)
				{
					PropelTilting = true;
					InvokeRepeating("TiltFadePropel", 0.1f, tiltSpeed);
				}
				break;
			case "fire":
				if (!FireTilting)
				{
					FireTilting = true;
					InvokeRepeating("TiltFadeFire", 0.1f, tiltSpeed);
				}
				break;
		}
	}

	public virtual void StopHighlight(string which)
	{
		switch (which)
		{
			case "axe":
				CancelInvoke("TiltFadeAxe");
				if (AxeFade != null) StopCoroutine(AxeFade);
				AxeTilting = false;
				// The running fade stops first. Only the axe fades back, over half of tiltSpeed.
				// Propeller and fire snap straight to the alpha saved in Start.
				StartCoroutine_Auto(TiltFade(1, AxeAlpha, tiltSpeed / 2, AxeSp));
				break;
			case "propeller":
				CancelInvoke("TiltFadePropel");
				if (PropelFade != null) StopCoroutine(PropelFade);
				PropelTilting = false;
				Color color = PropelSp.color;
				color.a = PropelAlpha;
				PropelSp.color = color;
				break;
			case "fire":
				CancelInvoke("TiltFadeFire");
				if (FireFade != null) StopCoroutine(FireFade);
				FireTilting = false;
				Color fireColor = FireSp.color;
				fireColor.a = FireAlpha;
				FireSp.color = fireColor;
				break;
		}
	}

	public virtual void TiltFadeAxe()
	{
		// The axe pulses from its resting alpha up to full opacity.
		StartCoroutine_Auto(AxeFade = TiltFade(AxeAlpha, 1, tiltSpeed, AxeSp));
	}

	public virtual void TiltFadeFire()
	{
		// The fire and propeller pulses run from 0.1 up to their resting alpha.
		StartCoroutine_Auto(FireFade = TiltFade(0.1f, FireAlpha, tiltSpeed, FireSp));
	}

	public virtual void TiltFadePropel()
	{
		StartCoroutine_Auto(PropelFade = TiltFade(0.1f, PropelAlpha, tiltSpeed, PropelSp));
	}

	/// <summary>
	/// The fade takes about aTime seconds, because t gains deltaTime / aTime each frame. The loop
	/// ends before t reaches 1, so the final alpha stays just short of the target.
	/// </summary>
	public virtual System.Collections.IEnumerator TiltFade(float from, float to, float aTime, SpriteRenderer sp)
	{
		float t = 0;
		while (t < 1f)
		{
			float alpha = Mathf.Lerp(from, to, t);
			Color color = sp.color;
			color.a = alpha;
			sp.color = color;
			yield return null;
			t += Time.deltaTime / aTime;
		}
	}
}
