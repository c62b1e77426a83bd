/*
 * Draws the grass percentage as a horizontal bar whose left edge stays fixed while its width
 * scales with the clamped percentage. It then moves an arrow and two text labels to the bar's
 * right end. Start must run before UpdateBar, since it records the full scale and the left edge.
 */
using UnityEngine;

[System.Serializable]
public class GrassBarController : MonoBehaviour {

	public GameObject GrassBar;
	public Transform Arrow;
	
	private GameObject grassPercentage;
	private GameObject grassPercentageBg;
	private Vector3 grassBarScale;
	private float grassBarPosition;
	
	public virtual void Start () {
		grassPercentage = GameObject.Find("GrassPercentage");
		grassPercentageBg = GameObject.Find("GrassPercentageBg");
		grassBarScale = GrassBar.transform.localScale;
		grassBarPosition = GrassBar.renderer.bounds.min.x;
	}
	
	public virtual void Update () {
	}
	
	public virtual void UpdateBar () {
		float grass = GameState.GetGrassPercentage();
		if (grass > 100) grass = 100;
		if (grass < 0) grass = 0;
		
		TextMesh textPercentage = (TextMesh) grassPercentage.GetComponent("TextMesh");
		TextMesh textPercentageBg = (TextMesh) grassPercentageBg.GetComponent("TextMesh");
		textPercentage.text = grass+"%";
		textPercentageBg.text = grass+"%";
		
		float s = grass * 0.01f;
		// The scale is rebuilt from the stored full scale on each call, so repeated updates don't
		// compound. For example, 40% gives 0.4 of the full width.
		GrassBar.transform.localScale = new Vector3(grassBarScale.x*s, grassBarScale.y, grassBarScale.z);
		// Scaling happens about the pivot, so the left edge shifts. Translating back by the
		// difference puts it at the recorded x again.
		float deltaScale = GrassBar.renderer.bounds.min.x - grassBarPosition;
		GrassBar.transform.Translate(new Vector3(-deltaScale, 0, 0));
		
		float p = GrassBar.renderer.bounds.max.x;
		Vector3 arrowPosition = Arrow.position;
		arrowPosition.x = p;
		Arrow.position = arrowPosition;
		
		float textDelta = -0.1f;
		// Below 50% the bar is short, so the label goes 0.65 to the right of the bar's end instead
		// of 0.1 inside it.
		if (grass < 50) {
			textDelta = 0.65f;
		}
		
		Vector3 textPosition = grassPercentage.transform.position;
		textPosition.x = p + textDelta;
		grassPercentage.transform.position = textPosition;
		Vector3 textBgPosition = grassPercentageBg.transform.position;
		textBgPosition.x = p + textDelta - 0.01f;
		grassPercentageBg.transform.position = textBgPosition;
	}
}
