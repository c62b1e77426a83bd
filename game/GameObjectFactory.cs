/*
 * Keeps a reusable set of copies of one prefab. Load fills the list with pooledAmmount deactivated
 * copies, and GetPooledObject hands out the first copy that is inactive in the hierarchy. Start
 * calls Load unless lazyLoad is set, in which case another caller must call Load before asking for
 * objects or counts, because the list is only created there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class GameObjectFactory : MonoBehaviour
{
	public GameObject pooledObject;
	public int pooledAmmount;
	public bool willGrow;
	public bool lazyLoad;
	/// <summary>
	/// Created by Load; holds every copy this pool has made, including those added later by growth.
	/// </summary>
	private List<GameObject> pooledObjects;
	private bool isInitialized;

	public virtual void Start()
	{
		if (lazyLoad) return;
		Load();
	}

	/// <summary>
	/// Scans in list order and returns the first inactive copy. With every copy in use, it adds a
	/// new copy when willGrow is set and otherwise returns null.
	/// </summary>
	public virtual GameObject GetPooledObject()
	{
		int i = 0;

		while (i < pooledObjects.Count)
		{
			if (!pooledObjects[i].activeInHierarchy)
			{
				return pooledObjects[i];
			}
			i++;
		}

		if (willGrow)
		{
			GameObject obj = Instantiate(pooledObject) as GameObject;
			pooledObjects.Add(obj);
			return obj;
		}

		return null;
	}

	public virtual void Load()
	{
		// A second call returns early, so the list and its copies are not rebuilt.
		if (isInitialized) return;
		pooledObjects = new List<GameObject>();
		for (int i = 0; i < pooledAmmount; i++)
		{
			GameObject obj = Instantiate(pooledObject) as GameObject;
			// Copies start inactive so that GetPooledObject sees them as free.
			obj.SetActive(false);
			pooledObjects.Add(obj);
		}
		isInitialized = true;
	}

	public virtual int GetCurrentActivesCount()
	{
		int actives = 0;
		for (int i = 0; i < pooledObjects.Count; i++)
		{
			if (pooledObjects[i].activeInHierarchy)
			{
				actives++;
			}
		}
		return actives;
	}
}
