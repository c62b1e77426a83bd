using System;
using UnityEngine;
[Serializable]
public class PowerupTap : MonoBehaviour
{
    private PowersSelectorController PowersCtrl;

    public virtual void Start()
    {
         	// The parent object must carry a PowersSelectorController.
         	GameObject parentSelectorsContainer = (GameObject)((GameObject)((Component)((Component)this).transform.parent).gameObject);
         	this.PowersCtrl = (PowersSelectorController)((PowersSelectorController)((GameObject)parentSelectorsContainer).GetComponent("PowersSelectorController"));
    }

    /// <summary>
    /// On press, forwards this object's Tagger mainTag to the powers selector.
    /// </summary>
    public virtual void OnTouchDown(Vector2 point)
    {
        
        Tagger tagger = (Tagger)((Tagger)((Component)this).GetComponent("Tagger"));
		this.PowersCtrl.OnPowerUpTap((string)tagger.mainTag);
    }
}
