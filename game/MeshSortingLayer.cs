/*
 * Puts this object's renderer on the named sorting layer at start, which is "Player" unless set
 * otherwise.
 */
using System;

using UnityEngine;
[Serializable]
public class MeshSortingLayer : MonoBehaviour
{
    public string SortingLayer;

	public MeshSortingLayer (){
		this.SortingLayer = "Player";
	}

    public virtual void Start()
    {
         	this.renderer.sortingLayerName = this.SortingLayer;
    }

}
