/*
 * On touch, passes this button's Tagger mainTag to OnPowerUpTap of the PowersSelectorController,
 * which Start finds on the parent object.
 */
using System;
using UnityEngine;
[Serializable]
public class PowerupTap : MonoBehaviour
{
    private PowersSelectorController PowersCtrl;

    public virtual void Start()
    {
         	GameObject parentSelectorsContainer = this.transform.parent.gameObject;
         	this.PowersCtrl = (PowersSelectorController)parentSelectorsContainer.GetComponent("PowersSelectorController");
    }

    public virtual void OnTouchDown(Vector2 point)
    {
        
        Tagger tagger = (Tagger)this.GetComponent("Tagger");
		this.PowersCtrl.OnPowerUpTap(tagger.mainTag);
    }
}
