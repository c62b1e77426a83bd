using UnityEngine;

/// <summary>
/// Jolts the camera it sits on, e.g. Shake(0.05f, 0.0005f) from an explosion.
/// </summary>
[System.Serializable]
public class Shake : ShakeBase {
}

/// <summary>
/// Holds Shake(intensity, decay), since a class may not have a method named like itself.
/// </summary>
public class ShakeBase : MonoBehaviour {

	private float intensity;
	private float decay;

	public void Shake (float intensity, float decay) {
		this.intensity = intensity;
		this.decay = decay;
	}

	public void Update () {
		// Each frame while it lasts the camera moves by a random offset of up to intensity, and
		// intensity falls by decay until it is spent.
		if (intensity <= 0) return;
		Vector2 jolt = Random.insideUnitCircle * intensity;
		transform.position += new Vector3(jolt.x, jolt.y, 0);
		intensity -= decay;
	}
}
