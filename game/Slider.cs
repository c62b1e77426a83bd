using UnityEngine;

/// <summary>
/// The settings screen's touch slider: its knob follows the finger along the bar this object draws.
/// </summary>
[System.Serializable]
public class Slider : MonoBehaviour {

	public Transform knob;
	private float percent;

	/// <summary>
	/// The knob's place from the bar's left end (0) to its right end (1).
	/// </summary>
	public float GetSliderPercent () {
		return percent;
	}

	public void SetPercentage (float value) {
		percent = Mathf.Clamp01(value);
		Bounds bar = renderer.bounds;
		knob.position = new Vector3(bar.min.x + bar.size.x * percent, knob.position.y, knob.position.z);
	}

	public void OnTouchDown (Vector2 point) {
		MoveKnob(point);
	}

	public void OnTouchStay (Vector2 point) {
		MoveKnob(point);
	}

	public void MoveKnob (Vector2 point) {
		Bounds bar = renderer.bounds;
		SetPercentage((point.x - bar.min.x) / bar.size.x);
	}
}
