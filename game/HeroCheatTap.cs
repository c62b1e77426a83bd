/*
 * When the touch is released, passes this button's Tagger mainTag to the HeroesSelectorController
 * on the parent object. The button must therefore sit directly under that selector container.
 */
using System;

using UnityEngine;
[Serializable]
public class HeroCheatTap : MonoBehaviour
{
    private HeroesSelectorController HeroesSelector;

    public virtual void Start()
    {
         	GameObject parentSelectorsContainer = this.transform.parent.gameObject;
         	this.HeroesSelector = (HeroesSelectorController)parentSelectorsContainer.GetComponent("HeroesSelectorController");
    }

    public virtual void OnTouchUp(Vector2 point)
    {
        
        Tagger tagger = (Tagger)this.GetComponent("Tagger");
        this.HeroesSelector.HeroCheatTap(tagger.mainTag);

    }
}
