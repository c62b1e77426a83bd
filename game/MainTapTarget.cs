/*
 * On touch, starts the CameraZoom coroutine onTapMainTarget with this object's Tagger mainTag and
 * its collider bounds. The coroutine runs on this component, so it stops if this object is
 * deactivated.
 */
using System;

using UnityEngine;
[Serializable]
public class MainTapTarget : MonoBehaviour
{
    private CameraZoom MainController;


    public virtual void Start()
    {
         	Camera mainCamera = WorldSky.GetCamera("Main Camera");
         	this.MainController = (CameraZoom)mainCamera.GetComponent("CameraZoom");

    }

    public virtual void OnTouchDown(Vector2 point)
    {

                Tagger tagger = (Tagger)this.GetComponent("Tagger");

                this.StartCoroutine(this.MainController.onTapMainTarget(tagger.mainTag, this.collider2D.bounds));
    }

}
