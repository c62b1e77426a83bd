using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class ComicControlsTap : MonoBehaviour
{
    public ComicControls ComicCtrl;

	public ComicControlsTap ():base(){

	}

    /// <summary>
    /// Runs the ComicControls handler as a coroutine on this object, so it stops if this object is
    /// disabled.
    /// </summary>
    public virtual void OnTouchUp(Vector2 point)
    {
                Tagger tagger = (Tagger)((Tagger)((Component)this).GetComponent("Tagger"));
                base.StartCoroutine_Auto((IEnumerator)((ComicControls)this.ComicCtrl).onTapButton((string)tagger.mainTag));
    }
}
