/*
 * Forwards a touch on this object to onTapOK of the assigned tutorial.
 */
using System;
using UnityEngine;
[Serializable]
public class TutorialTapOK : MonoBehaviour  {
	public TutorialController Tutorial;
	
	public virtual void OnTouchDown (Vector2 point) {

		Tutorial.onTapOK();
	}

}
