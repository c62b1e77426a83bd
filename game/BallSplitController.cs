/*
 * Plays a colored particle burst each time the object is enabled, then deactivates it after
 * lifeTime seconds; disabling stops the burst and cancels the pending timer.
 */
using UnityEngine;

[System.Serializable]
public class BallSplitController : MonoBehaviour {

	public float lifeTime = 1.0f;
	public Color splitColor;
	
	private ParticleSystem ps;

	public virtual void Start () {
		ps = this.GetComponent("ParticleSystem") as ParticleSystem;
	}
	
	public virtual void OnEnable () {
		// OnEnable can run before Start, so the particle system is fetched here if it is still
		// unset.
		if (!ps) ps = this.GetComponent("ParticleSystem") as ParticleSystem;
		ps.startColor = splitColor;
		ps.Play();
		Invoke("Destroy", lifeTime);
	}

	public virtual void Destroy () {
		gameObject.SetActive(false);
	}
	
	public virtual void OnDisable () {
		ps.Stop();
		CancelInvoke();
	}
}
