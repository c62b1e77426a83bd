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
         	 this.heroCtrl = (HeroController)((HeroController)((GameObject)GameObject.Find("Hero")).GetComponent("HeroController"));
	        	
         	// Sound source is added at runtime and played on every shock.
         	AudioSource s = (AudioSource)((GameObject)((Component)this).gameObject).AddComponent(typeof(AudioSource));
         	s.playOnAwake = false;
         	s.clip = GameSounds.current.ray;
         	s.volume = GameSounds.current.volumeOf("ray");

    }

    public virtual void OnTriggerEnter2D(Collider2D col)
    {
         	if (((Component)col).gameObject.tag == "hero") {
                // A shield blocks both the shock effect and the damage.
                if (this.heroCtrl.hasShield) return;

         		// Each hit makes a new shock object, fired from the trap to the hero.
         		GameObject shock = (GameObject)((UnityEngine.Object)UnityEngine.Object.Instantiate((UnityEngine.Object)this.ElectricShock));
         		ElectricShockController ctrl = (ElectricShockController)((GameObject)shock).GetComponent("ElectricShockController");
         		ctrl.Fire((GameObject)((Component)this).gameObject, (GameObject)((Component)col).gameObject);
         		
	         	((Component)this).audio.Play();
         		// Damage applies on every trigger entry, so entering again hurts again.
         		this.heroCtrl.TakeDamage((float)this.damage);
            }
    }
}
