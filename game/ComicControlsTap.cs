/*
 * When the touch is released, runs the ComicControls tap coroutine for this button's Tagger
 * mainTag, started on this component.
 */
using System;
using UnityEngine;
[Serializable]
public class ComicControlsTap : MonoBehaviour
{
    public ComicControls ComicCtrl;

    public virtual void OnTouchUp(Vector2 point)
    {
                Tagger tagger = (Tagger)this.GetComponent("Tagger");
                base.StartCoroutine_Auto(this.ComicCtrl.onTapButton(tagger.mainTag));
    }
}
