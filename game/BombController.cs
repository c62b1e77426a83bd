/*
 * Makes a bomb, the child of a trap object, explode when an unshielded hero touches it. It hides
 * and freezes the parent trap, disables its own trigger, doubles its scale, plays the explode
 * animation, the explode sound and a camera shake, and damages the hero. Half a second later
 * DestroyMe deactivates the trap and restores every setting it changed, so the same trap can be
 * reused when it is activated again. OnDisable cancels that pending call.
 */
using System;

using UnityEngine;
[Serializable]
public class BombController : MonoBehaviour
{
    public float damage;
    private Transform thisTransform;
    private GameObject trap;
    private SpriteRenderer trapRender;
    private Animator anim;
    private AudioSource thisAudio;
		private Shake cameraShake;
			private HeroController heroCtrl;

	

    public virtual void Start()
    {
         	this.thisTransform = this.transform;
         	this.trap = this.thisTransform.parent.gameObject;
         	this.trapRender = (SpriteRenderer)this.trap.GetComponent("SpriteRenderer");
         	this.anim = (Animator)this.GetComponent("Animator");
                    
         	// The audio source is added at runtime, so each bomb has its own explode sound at the
         	// volume GameSounds gives for that clip.
         	this.thisAudio = (AudioSource)this.gameObject.AddComponent(typeof(AudioSource));
         	this.thisAudio.playOnAwake = false;
         	this.thisAudio.clip = GameSounds.current.explode;
         	this.thisAudio.volume = GameSounds.current.volumeOf("explode");
        		
         	Camera mainCamera = WorldSky.GetCamera("Main Camera");
         	// The shake is optional, and RunExplosion checks for it before using it.
         	if (mainCamera) {
         		this.cameraShake = (Shake)mainCamera.GetComponent("Shake");
            }
         	this.heroCtrl = (HeroController)GameObject.Find("Hero").GetComponent("HeroController");
    }

    public virtual void OnTriggerEnter2D(Collider2D col)
    {
         	if (col.gameObject.tag == "hero") {
                // A shielded hero passes through untouched, with no explosion and no damage.
                if (this.heroCtrl.hasShield) return;
         		this.RunExplosion();
         		
         		this.heroCtrl.TakeDamage(this.damage);
            }
    }

    public virtual void RunExplosion()
    {
         	this.trapRender.enabled = false;
         	this.trap.rigidbody2D.isKinematic = true;
         	this.gameObject.collider2D.enabled = false;
	 		
         	this.thisTransform.localScale = new Vector3(2f, 2f, 1f);
         	this.anim.SetTrigger("Explode");
         	this.thisAudio.Play();
         	if (this.cameraShake) this.cameraShake.Shake(0.05f, 0.0005f);
                    // After half a second the trap is deactivated and its sprite, body, trigger
                    // and size restored.
                    this.Invoke("DestroyMe", 0.5f);
    }

    public virtual void DestroyMe()
    {
                this.trap.SetActive(false);
         	this.trap.rigidbody2D.isKinematic = false;
         	this.trapRender.enabled = true;
         	this.gameObject.collider2D.enabled = true;
         	this.thisTransform.localScale = Vector3.one;
                if(this.anim) this.anim.ResetTrigger("Explode");
    }

    public virtual void OnDisable()
    {
         	this.CancelInvoke();
    }
}
