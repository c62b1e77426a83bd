/*
 * Builds four bars along the GUI camera's screen edges as a health frame. It tints them from red
 * to green by the hero's remaining life. Start takes the hero's life as full health and builds the
 * bars; Update then recolours only when currentLife changes. Tilt pulses the bars' alpha each
 * second until StopTilt.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class HeroHealth : MonoBehaviour
{
	public HeroController heroController;
	public Camera guiCamera;
	public float size;
	public GameObject Line;
	
	private float fullHealth;
	private float lastLife;
	
	/// <summary>
	/// Slots 0 and 2 hold the top and bottom bars, 1 and 3 the right and left ones; linesMaterials
	/// shares the same indices.
	/// </summary>
	private GameObject[] lines = new GameObject[4];
	private Material[] linesMaterials = new Material[4];
	
	private bool tilting = false;

	public void Start()
	{
		fullHealth = heroController.life;
		
		DrawLines();
	}
	
	public void DrawLines()
	{
		// View height and width in world units, multiplied by 16/2 = 8, become the bar lengths;
		// size is their thickness.
		var distZ = 2 * guiCamera.orthographicSize;
		var distX = distZ * guiCamera.aspect;
		var cap = 16;
		
		distZ = distZ * cap / 2;
		distX = distX * cap / 2;
		
		Vector3 lineLeft = new Vector3(size, distZ, 1);
		Vector3 lineTop = new Vector3(distX, size, 1);
		
		// Viewport centres (0.5,1), (1,0.5), (0.5,0) and (0,0.5) are the top, right, bottom and
		// left edges.
		CreateLine(0, new Vector3(0.5f, 1, 0), lineTop);
		CreateLine(1, new Vector3(1, 0.5f, 0), lineLeft);
		
		CreateLine(2, Vector3.right * 0.5f, lineTop);
		CreateLine(3, Vector3.up * 0.5f, lineLeft);
	}
	
	public void CreateLine(int idx, Vector3 center, Vector3 scale)
	{
		lines[idx] = (GameObject)Instantiate(Line, GetPoint(center), Quaternion.identity);
		lines[idx].transform.parent = transform;
		
		var distance = 12;
		
		var position = lines[idx].transform.position;
		position.z = distance;
		
		lines[idx].transform.position = position;
		
		lines[idx].transform.localScale = scale;
		
		// renderer.material gives each bar its own material instance, so tinting does not touch
		// the shared asset.
		linesMaterials[idx] = lines[idx].transform.renderer.material;
	}
	
	public Vector3 GetPoint(Vector3 point)
	{
		return guiCamera.ViewportToWorldPoint(point);
	}
	
	public void Update()
	{
		// lastLife starts at 0, so the first Update with nonzero life paints the bars.
		if(lastLife != heroController.currentLife) {
			lastLife = heroController.currentLife;
			UpdateHealthBar();
		}
	}
	
	public void UpdateHealthBar()
	{
		// Works out to currentLife / fullHealth: 30 of 120 gives 0.25, a mostly red tint;
		// Color.Lerp clamps the factor to 0..1.
		float percent = ((heroController.currentLife * 100) / fullHealth) * 0.01f;
		Color colorHealth = Color.Lerp(Color.red, Color.green, percent);
		
		for(int i = 0; i < linesMaterials.Length; i++) {
			linesMaterials[i].color = colorHealth;
		}
	}
	
	public void Tilt()
	{
		// The flag stops repeated Tilt calls from stacking InvokeRepeating.
		if(!tilting) {
			tilting = true;	
			InvokeRepeating("TiltBars", 0.1f, 1f);
		}
	}
	
	public void StopTilt()
	{
		tilting = false;
		CancelInvoke("TiltBars");
		// One last fade from 0 to 1 leaves the bars visible after the pulse stops.
		StartCoroutine(TiltFade(0, 1, 1));
	}
	
	public void TiltBars()
	{
		StartCoroutine(TiltFade(0, 1, 1));
	}
	
	/// <summary>
	/// Raises alpha from `from` toward `to` over aTime seconds, one step per frame; the loop ends
	/// once t reaches 1, so the last value written is just below `to`.
	/// </summary>
	public IEnumerator TiltFade(float from, float to, float aTime)
	{
		float t = 0;
		while(t < 1f) {
			for(int i = 0; i < linesMaterials.Length; i++) {
				var color = linesMaterials[i].color;
				color.a = Mathf.Lerp(from, to, t);

				linesMaterials[i].color = color;
			}
			
			yield return null;
			
			t += Time.deltaTime / aTime;
		}
	}
}
