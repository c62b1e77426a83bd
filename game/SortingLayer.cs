/*
 * Sets this object's renderer sorting layer and order at start from the inspector values. The
 * layer defaults to "Default" and the order to zero.
 */
using System;

using UnityEngine;
[Serializable]
public class SortingLayer : MonoBehaviour
{
    public string SortingLayerName;
    public int SortingOrder;

	public SortingLayer (){
		this.SortingLayerName = "Default";
	}

    public virtual void Start()
    {
         	this.renderer.sortingLayerName = this.SortingLayerName;
         	this.renderer.sortingOrder = this.SortingOrder;
    }
}
