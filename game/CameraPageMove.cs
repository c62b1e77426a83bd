/*
 * Scrolls the camera vertically with a one-finger drag, clamped between minY and maxY, and sizes
 * the orthographic view so that fWidth world units span the screen width. A scroll arrow shown by
 * ShowScroll is hidden after the first drag.
 */
using UnityEngine;

[System.Serializable]
public class CameraPageMove : MonoBehaviour {

	public float dragSpeed;
	public float minY = 0;
	public float maxY;
	public float fWidth = 20f;
	
	public GameObject scrollArrow;
	
	private Vector3 initialPos;
	private Vector3 lastPos;
	private bool showScroll = false;
	private bool hasMoved = false;

	public virtual void Start () {
		
		initialPos = this.transform.position;
		
		// Orthographic size is half the visible height. For fWidth 20 on a 1080x1920 screen it is
		// 20*1920/1080*0.5, about 17.8.
		Camera.main.orthographicSize = fWidth * Screen.height / Screen.width * 0.5f;
	}

	public virtual void Update () {
	
		if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved){
			Vector2 tPos = Input.GetTouch(0).deltaPosition;
			// An upward drag (positive delta y) moves the camera down. The drag speed is tripled
			// and scaled by frame time.
			this.transform.Translate(0,-tPos.y*(dragSpeed*3)*Time.deltaTime, 0);
			hasMoved = true;
		}
		
		if (this.transform.position.y > maxY) {
			Vector3 a = this.transform.position;
			a.y = maxY;
			this.transform.position = a;
		}
		
		if (this.transform.position.y < minY) {
			Vector3 a = this.transform.position;
			a.y = minY;
			this.transform.position = a;
		}
		
		if (showScroll && hasMoved) scrollArrow.SetActive(false);
	}
	
	public virtual void ResetPosition () {
		this.transform.position = initialPos;
	}
	
	public virtual void ShowScroll () {
		showScroll = true;
		scrollArrow.SetActive(true);
	}
}
