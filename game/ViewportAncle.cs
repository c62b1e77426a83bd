/*
 * Pins this object to a fixed viewport position of the GUI camera, or the main camera if none
 * exists, recomputing its world position on start and every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ViewportAncle : MonoBehaviour
{
    public Vector3 viewportPosition;
    Camera guiCamera;

    public void Start()
    {
        if (!guiCamera)
        {
            guiCamera = WorldSky.GetCamera("GUI");
            if (!guiCamera)
                guiCamera = Camera.main;
        }
        SetPositionViewport();
    }

    public virtual void SetPositionViewport()
    {
        transform.position = guiCamera.ViewportToWorldPoint(viewportPosition);
        Vector3 position = transform.position;
        // Depth is forced to 5 whatever the viewport z.
        position.z = 5;
        transform.position = position;
    }

    public void Update()
    {
        SetPositionViewport();
    }
}
