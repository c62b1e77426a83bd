/*
 * A hazard that reacts when the hero enters its trigger without a shield. It spawns an
 * ElectricShock prefab fired from this object to the hero, plays the ray sound and applies damage.
 */
using System;
using UnityEngine;
[Serializable]
public class ElectricController : MonoBehaviour
{
	public float damage;

	public GameObject ElectricShock;

	private HeroController heroCtrl;

    public virtual void Start()
    {
         	 this.heroCtrl = (HeroController)GameObject.Find("Hero").GetComponent("HeroController");
	        	
         	// The ray sound source is created here, and OnTriggerEnter2D plays it through the
         	// audio shortcut, so Start must have run first.
         	AudioSource s = (AudioSource)this.gameObject.AddComponent(typeof(AudioSource));
         	s.playOnAwake = false;
         	s.clip = GameSounds.current.ray;
         	s.volume = GameSounds.current.volumeOf("ray");

    }

    public virtual void OnTriggerEnter2D(Collider2D col)
    {
         	if (col.gameObject.tag == "hero") {
                if (this.heroCtrl.hasShield) return;

         		GameObject shock = (GameObject)Instantiate(this.ElectricShock);
         		ElectricShockController ctrl = (ElectricShockController)shock.GetComponent("ElectricShockController");
         		ctrl.Fire(this.gameObject, col.gameObject);
         		
	         	this.audio.Play();
         		this.heroCtrl.TakeDamage(this.damage);
            }
    }
}
