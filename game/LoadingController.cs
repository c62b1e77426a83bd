/*
 * Fades a black full-screen sprite and a loading text in or out. Start hides the text and fades
 * the sprite out over 2 seconds. Show places the text for the given transition and fades the
 * sprite and text in, while Hide fades only the sprite. Fade is a coroutine that steps alpha once
 * per frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LoadingController : MonoBehaviour
{
	// Link the text and sprite
	public TextMesh TextLoading;
	public SpriteRenderer RendererSp;
	
	
	//Set the text alpha to 0 on Start
	public void Start () 
	{
		TextLoading.renderer.material.color = new Color(1,1,1,0);
		Hide(2);
	}
	
	//Show black sprite
	public void ShowFull ()
	{
		if (!gameObject.activeInHierarchy)
			gameObject.SetActive (true);
		RendererSp.color = new Color(0,0,0,1);
	}
	
	//Show the text
	public void Show (string type, float aTime)
	{
		SetTextPos(type);
		StartCoroutine(Fade (0,1,aTime));
	}
	
	//Hide the text
	public void Hide (float aTime)
	{
		StartCoroutine(Fade (1,0,aTime));
	}
	
	//Fading function
	public IEnumerator Fade (float from, float to, float aTime) 
	{
	    float t = 0.0f;
	    while (t < 1.0f)
	    {
	        float alpha = Mathf.Lerp( from, to, t );
	        RendererSp.color = new Color(0,0,0,alpha);
	        // Only fades that start from 0 touch the text, so Hide leaves the text at its current
	        // alpha.
	        if (from == 0f)
	        	TextLoading.renderer.material.color = new Color(1,1,1,alpha);
	       
	        yield return null;
	        // t grows by the frame's share of aTime, so a 2-second fade at 60 fps takes about 120
	        // frames.
	        t += Time.deltaTime / aTime;
	    }
	}
	
	//Set the text position
	public void SetTextPos(string type)
	{
		// Any other type value leaves the text position and size unchanged.
		switch (type)
        {
	        case "to-world":
	        	TextLoading.transform.localPosition = new Vector3(-0.019f,-0.066f,5);
	        	TextLoading.characterSize = 0.0001f; 
	            break;
	        case "to-comic":
	        	TextLoading.transform.localPosition = new Vector3(0,0,5);
	        	TextLoading.characterSize = 0.002f; 
	            break;
	     }
	}
}
