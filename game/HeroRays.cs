/*
 * Follows the hero for lifeTime seconds and fires an ElectricShock from itself to each moving
 * enemy its trigger touches, playing the ray sound each time.
 */
using System;

using UnityEngine;
[Serializable]
public class HeroRays : MonoBehaviour
{
    public float lifeTime;
    public GameObject ElectricShock;
    private Transform target;
    private Transform thisTransform;

	public HeroRays (){
		// With the default lifeTime of zero, the object is destroyed right after its first frame
		// unless the inspector sets a value.
		this.lifeTime = 0f;
	}

    public virtual void Start()
    {
         	this.target = GameObject.Find("Hero").transform;
         	this.thisTransform = this.transform;
         	AudioSource s = (AudioSource)this.gameObject.AddComponent(typeof(AudioSource));
         	s.playOnAwake = false;
         	s.clip = GameSounds.current.ray;
         	s.volume = GameSounds.current.volumeOf("ray");

         	Destroy(this.gameObject, this.lifeTime);
    }

    public virtual void Update()
    {
         	this.thisTransform.position = this.target.position;
    }

    public virtual void OnTriggerEnter2D(Collider2D col)
    {
         	if (col.gameObject.tag == "enemy") {

         		// Enemies standing still, with a velocity magnitude of zero, are skipped. This
         		// needs every enemy to have a Rigidbody2D.
         		if(col.gameObject.rigidbody2D.velocity.magnitude == 0) return;

         		GameObject shock = (GameObject)Instantiate(this.ElectricShock);
         		ElectricShockController ctrl = (ElectricShockController)shock.GetComponent("ElectricShockController");
         		ctrl.Fire(this.gameObject, col.gameObject);
	         	this.audio.Play();
            }
    }
}
