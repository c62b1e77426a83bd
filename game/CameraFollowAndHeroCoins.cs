/*
 * Moves a camera after a target with smoothing and keeps its visible area inside a fixed square
 * from -26 to 26 world units. When zooming is on, the orthographic size also follows the target
 * body's speed. Start on the main camera adds a looping wind sound. HeroCoins pins a text mesh to
 * a viewport point of a GUI camera. Each physics step it writes the hero's coin count there, with
 * a multiplier tag.
 */
using UnityEngine;
using System;

[Serializable]
public class CameraFollow : MonoBehaviour
{
	public Transform target;
	public Rigidbody2D targetBody;
	
	public float distance = 3f;
	public float height = 3f;
	public float width = 3f;
	
	public float damping = 5f;
	
	public float zoomSpeed = 1f;
	public float zoomMax = 10f;
	public float zoomMin = 5f;
	public bool zooming = false;
	
	private Vector2 cameraMin = new Vector2(-26, -26);
	private Vector2 cameraMax = new Vector2(26, 26);
	
	public Camera thisCamera;
	
	public bool isMain = false;
	
	/// <summary>
	/// tLerp and tLerp2 only grow, by deltaTime times zoomSpeed or damping each frame, and are
	/// never reset; once past 1 the Lerp calls land on their targets at once, e.g. damping 5 at 60
	/// fps reaches 1 after 12 frames.
	/// </summary>
	private float tLerp, tLerp2;
	
	float halfH, halfW;
	
	public void Start()
	{
		if(isMain) {
			AudioSource audio = (AudioSource)(gameObject.AddComponent(typeof(AudioSource)));
			audio.clip = GameSounds.current.windBlow;
			audio.volume = GameSounds.current.volumeOf("windBlow");
			audio.loop = true;
			audio.Play();
		}
	}

	public void Update()
	{
		tLerp += Time.deltaTime * zoomSpeed;
		tLerp2 += Time.deltaTime * damping;
		
		if(zooming) {
			// Zoom goal is twice the body's speed bounded to zoomMin..zoomMax: speed 4 gives 8,
			// speed 1 gives 2, which clamps to 5.
			float orthoSize = Mathf.Clamp(targetBody.velocity.magnitude * 2, zoomMin, zoomMax);
			thisCamera.orthographicSize = Mathf.Lerp(thisCamera.orthographicSize, orthoSize, tLerp);	
		}
		
		// These locals shadow the offset fields and hold the visible world size, since
		// orthographicSize is half the view height; the offset uses this.width and this.height.
		float height = 2f * thisCamera.orthographicSize;
		float width = height * thisCamera.aspect;
		
		halfH = (height / 2);
		halfW = (width / 2);
		
		// The offset is in the target's local space, so it turns and scales with the target.
		var wantedPosition = target.TransformPoint(this.width, this.height, -distance);
		
		// Each clamp moves the camera so the view edge sits on the bound: halfW 8 and wanted x -20
		// puts the left edge at -28, so x becomes -18; if the view is wider than 52 units, the max
		// clamp runs second and wins.
		if(wantedPosition.x - halfW < cameraMin.x) {
			wantedPosition.x = cameraMin.x + halfW;
		}
		
		if(wantedPosition.x + halfW > cameraMax.x) {
			wantedPosition.x = cameraMax.x - halfW;
		}
		
		if(wantedPosition.y - halfH < cameraMin.y) {
			wantedPosition.y = cameraMin.y + halfH;
		}
		
		if(wantedPosition.y + halfH > cameraMax.y) {
			wantedPosition.y = cameraMax.y - halfH;
		}
		
		transform.position = Vector3.Lerp(transform.position, wantedPosition, tLerp2);
	}
}

[Serializable]
public class HeroCoins : MonoBehaviour
{
	public GameObject hero;
	public Camera guiCamera;
	public Vector3 viewportPosition;
	
	private HeroController heroController;

	public void Start()
	{
		heroController = (HeroController)(hero.GetComponent("HeroController"));
	}

	public void Update()
	{
		transform.position = guiCamera.ViewportToWorldPoint(viewportPosition);
	}
	
	public void FixedUpdate()
	{
		UpdateCoinsCounter();
	}
	
	/// <summary>
	/// coinsBy3 is tested first, so it wins when both flags are set; the count is zero-padded to
	/// six digits, e.g. 42 with coinsBy2 shows "000042 [x2]".
	/// </summary>
	public void UpdateCoinsCounter()
	{
		string by = string.Empty;
		
		if(heroController.coinsBy3) {
			by = " [x3]";
		}else if(heroController.coinsBy2) {
			by = " [x2]";
		}
		
		var text = (TextMesh)GetComponent("TextMesh");
		text.text = 
			Boo.Lang.Runtime.RuntimeServices.op_Addition(heroController.coins.ToString("000000"), by);
	}
}
