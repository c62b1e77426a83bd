using System;

using UnityEngine;
[Serializable]
public class HeroRays : MonoBehaviour
{
    public float lifeTime;
    public GameObject ElectricShock;
    private Transform target;
    private Transform thisTransform;

	public HeroRays ():base(){
		this.lifeTime = 0f;
	}

    public virtual void Start()
    {
         	this.target = (Transform)((GameObject)GameObject.Find("Hero")).transform;
         	this.thisTransform = (Transform)((Component)this).transform;
         	// Sound source added at runtime and played through audio on each shock.
         	AudioSource s = (AudioSource)((GameObject)((Component)this).gameObject).AddComponent(typeof(AudioSource));
         	s.playOnAwake = false;
         	s.clip = GameSounds.current.ray;
         	s.volume = GameSounds.current.volumeOf("ray");

         	UnityEngine.Object.Destroy((UnityEngine.Object)((Component)this).gameObject, (float)this.lifeTime);
    }

    public virtual void Update()
    {
         	this.thisTransform.position = (Vector3)this.target.position;
    }

    public virtual void OnTriggerEnter2D(Collider2D col)
    {
         	if (((Component)col).gameObject.tag == "enemy") {

         		// Enemies at rest are skipped, so only moving ones get shocked; enemies need a
         		// Rigidbody2D.
         		if(((Component)col).gameObject.rigidbody2D.velocity.magnitude == 0) return;

         		// Each hit makes a new shock object, fired from this object to the enemy.
         		GameObject shock = (GameObject)((UnityEngine.Object)UnityEngine.Object.Instantiate((UnityEngine.Object)this.ElectricShock));
         		ElectricShockController ctrl = (ElectricShockController)((GameObject)shock).GetComponent("ElectricShockController");
         		ctrl.Fire((GameObject)((Component)this).gameObject, (GameObject)((Component)col).gameObject);
	         	((Component)this).audio.Play();
            }
    }
}
