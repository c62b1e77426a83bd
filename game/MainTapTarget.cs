using System;

using UnityEngine;
[Serializable]
public class MainTapTarget : MonoBehaviour
{
    private CameraZoom MainController;


	public MainTapTarget ():base(){
	}

    public virtual void Start()
    {
         	Camera mainCamera = (Camera)WorldSky.GetCamera("Main Camera");
         	this.MainController = (CameraZoom)((Camera)mainCamera).GetComponent("CameraZoom");

    }

    public virtual void OnTouchDown(Vector2 point)
    {

                Tagger tagger = (Tagger)((Tagger)((Component)this).GetComponent("Tagger"));

                // The coroutine runs on this object and gets the bounds of this object's 2D
                // collider along with mainTag.
                this.StartCoroutine(this.MainController.onTapMainTarget((string)tagger.mainTag, (Bounds)((Collider2D)((Component)this).collider2D).bounds));
    }

}
