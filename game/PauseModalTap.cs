/*
 * When the touch is released, passes this button's Tagger mainTag to the PauseModalController on
 * its parent. Each pause-menu button must therefore be a direct child of that modal.
 */
using System;
using UnityEngine;
[Serializable]
public class PauseModalTap : MonoBehaviour
{
    private PauseModalController PauseModalCtrl;

    public virtual void Start()
    {
         	GameObject parentModal = this.transform.parent.gameObject;
         	this.PauseModalCtrl = (PauseModalController)parentModal.GetComponent("PauseModalController");
    }

    public virtual void OnTouchUp(Vector2 point)
    {
        
        Tagger tagger = (Tagger)this.GetComponent("Tagger");
        this.PauseModalCtrl.onTapButton(tagger.mainTag);

    }
}
