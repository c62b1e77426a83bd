/*
 * Moves this object's particle renderer onto the named sorting layer at start, which is "Player"
 * by default.
 */
using System;

using UnityEngine;
[Serializable]
public class ParticlesSortLayerFix : MonoBehaviour
{
    public string SortingLayer;

	public ParticlesSortLayerFix (){
		this.SortingLayer = "Player";
	}

    public virtual void Start()
    {
         	this.particleSystem.renderer.sortingLayerName = this.SortingLayer;
    }

}
