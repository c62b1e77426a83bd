/*
 * On touch, sends OnCloseModal to ModalParent, and no error is raised if nothing there handles it.
 */
using System;
using UnityEngine;
[Serializable]
public class ModalTapClose : MonoBehaviour
{
    public GameObject ModalParent;

    public virtual void OnTouchDown(Vector2 point)
    {
         	this.ModalParent.SendMessage("OnCloseModal", null, SendMessageOptions.DontRequireReceiver);
    }
}
