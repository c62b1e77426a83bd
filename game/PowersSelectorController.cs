/*
 * Shows nine power-up icons unlocked by grass percentage and pulses the alpha of the highest
 * unlocked one while grass is below 90. A tap opens the power-up modal unless the modal or the
 * exit alert is already open. Start also opens the modal once for the pulsing power-up when
 * ShowNewLastPower is set, then clears that flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PowersSelectorController : MonoBehaviour {

	public SpriteRenderer[] objects;
	public Sprite[] sprites;
	public Sprite locked;
	 
	public GameObject PuModal;
	public GameObject ExitAlert;
	
	public int tilting = -1;
	
	private PowerupModalController PuModalCtrl;
	
	
	public virtual void Start () {
		PuModalCtrl = (PowerupModalController) PuModal.GetComponent("PowerupModalController");
		
		UpdatePowerups();
		
		if (GameState.ShowNewLastPower) {
			ShowPowerupModal(null);
			GameState.ShowNewLastPower = false;
		}
	}
	
	public virtual void OnPowerUpTap (string which) {
		if (ExitAlert.activeInHierarchy || PuModal.activeInHierarchy) return;
		ShowPowerupModal(which);
	}

	public virtual void ShowPowerupModal (string which) {
		UnityScript.Lang.Array availablePowerups = WorldSky.GetAvailablePowerups();
		int index = -1;
		
		// A null name means the currently pulsing power-up. Otherwise the name's position in the
		// available list picks the sprite, and an index of -1 opens the locked view.
		if (which == null) {
			index = tilting;
		} else {
			for (int i = 0; i < availablePowerups.length; i++) {
				if (object.Equals(availablePowerups[i], which)) {
					index = i;
					break;
				}
			}
		}
		
		if (index > -1) {
			// The modal marks the power-up as new when it is the last one in the available list.
			bool isLastPower = availablePowerups.length-1 == index;
			StartCoroutine(PuModalCtrl.Show(availablePowerups[index] as string, sprites[index], isLastPower));
		} else {
			PuModalCtrl.ShowLocked();
		}
	}
	
	//update sprites
	public virtual void UpdatePowerups () {
		
		float grass = GameState.GetGrassPercentage();
		if (grass > 100) grass = 100;
		if (grass < 0) grass = 0;
		
		int j = 0; int t = -1;
		// i takes the odd values 1 to 17, so icon j unlocks at (2j+1)*5 percent: 5, 15, up to 85.
		// t ends at the highest unlocked icon.
		for (int i = 1; i < 19; i += 2) {
			if (grass >= i * 5) {
				objects[j].sprite = sprites[j];
				t = j;
			}
			else objects[j].sprite = locked;
			j ++;
		}
		
		// tilt sprite
		if (t>-1 && grass < 90) {
			tilting = t;
			Tilt();
		}
	}
	
	// tilt
	public virtual void Tilt () {
		StartCoroutine(TiltSprite());
	}
	
	public virtual IEnumerator TiltSprite () {
		StartCoroutine(TiltFade(1, 0.5f, 1));
		yield return new WaitForSeconds(1);
		StartCoroutine(TiltFade(0.5f, 1, 1));
		yield return new WaitForSeconds(1);
		// Restarting itself makes the pulse loop without end, fading down and back up every two
		// seconds.
		Tilt();
	}
	
	public virtual IEnumerator TiltFade (float from, float to, float aTime) {
		float t = 0.0f;
        while (t < 1f) {
            float a = Mathf.Lerp(from, to, t);
            Color c = objects[tilting].color;
            c.a = a;
            objects[tilting].color = c;

            yield return null;

            t += Time.deltaTime / aTime;
        }
	}

}
