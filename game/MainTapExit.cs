/*
 * Forwards a touch on this object to onExitTapButton of the CameraZoom on the main camera. It
 * passes the Tagger's mainTag so the controller can tell buttons apart.
 */
using System;

using UnityEngine;
[Serializable]
public class MainTapExit : MonoBehaviour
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
                this.MainController.onExitTapButton(tagger.mainTag);
    }


}
