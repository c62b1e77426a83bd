/*
 * Splash screen that loads the MainMenu scene three seconds after Start. TiltLogo flickers the
 * logo's alpha and fades it in and out. It then fades the block sprites out while the logo fades
 * in, fades the logo out, and loads MainMenu itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CameraZoomPsycho : MonoBehaviour {
	
	public SpriteRenderer Logo;
	public SpriteRenderer BlocksA;
	public SpriteRenderer BlocksB;
	
	public virtual void Start () {
		Invoke("LoadMain", 3.0f);
	}
	
	public virtual void LoadMain () {
		Application.LoadLevel("MainMenu");
	}

	/// <summary>
	/// Each fade runs as its own coroutine, so only the WaitForSeconds calls set the schedule. For
	/// example, the 0.4 s fade-in ends just as the 0.5 s fade-out starts, and the final fade-out
	/// starts five seconds after the blocks begin fading.
	/// </summary>
	public virtual IEnumerator TiltLogo () {
		Color logoColor = Logo.color;
		logoColor.a = 0.5f;
		Logo.color = logoColor;
		yield return new WaitForSeconds(0.1f);
		logoColor = Logo.color;
		logoColor.a = 0;
		Logo.color = logoColor;
		yield return new WaitForSeconds(0.1f);
		logoColor = Logo.color;
		logoColor.a = 0.8f;
		Logo.color = logoColor;
		yield return new WaitForSeconds(0.1f);
		logoColor = Logo.color;
		logoColor.a = 0;
		Logo.color = logoColor;
		
		yield return new WaitForSeconds(0.1f);
		StartCoroutine(TiltFade(Logo, 0, 0.8f, 0.4f));
		yield return new WaitForSeconds(0.4f);
		StartCoroutine(TiltFade(Logo, 0.8f, 0, 0.5f));
		
		yield return new WaitForSeconds(1);
		StartCoroutine(TiltFade(Logo, 0, 1, 1f));
		StartCoroutine(TiltFade(BlocksA, 1, 0, 0.8f));
		StartCoroutine(TiltFade(BlocksB, 1, 0, 0.8f));
		
		yield return new WaitForSeconds(5);
		StartCoroutine(TiltFade(Logo, 1, 0, 1f));
		
		yield return new WaitForSeconds(1);
		Application.LoadLevel("MainMenu");
	}
	
	public virtual IEnumerator TiltFade (SpriteRenderer sp, float from, float to, float aTime) {
		float t = 0.0f;
        // t runs from 0 to 1 over aTime seconds. At 60 fps with aTime 0.5, t grows by about 0.033
        // per frame, which gives about 30 frames.
        while (t < 1f) {
            float a = Mathf.Lerp(from, to, t);
            Color c = sp.color;
            c.a = a;
            sp.color = c;

            yield return null;

            t += Time.deltaTime / aTime;
        }
	}
}
