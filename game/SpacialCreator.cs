using System;

using UnityEngine;
[Serializable]
public class SpacialCreator : MonoBehaviour
{
	public GameObject StarItem;
	public float frequence;
	public float unitIncrement;

	private GameObjectFactory CoinsPool;

	public SpacialCreator ():base(){
		this.frequence = 1f;
		this.unitIncrement = (float)0.1f;
	}

    public virtual void Start()
    {
            SetCoinsPool();
    }

	public virtual void SetCoinsPool(){
			GameObject go = (GameObject)GameObject.Find("CoinsPool");
			CoinsPool = go.GetComponent("GameObjectFactory") as GameObjectFactory;
	}

	/// <summary>
	/// Places up to howMany pooled coins on a spiral around this object, radius growing by
	/// unitIncrement per coin.
	/// </summary>
	public virtual void CreateStars(int howMany){

			// Callers may run before Start, so the pool is fetched here if missing.
			if(!CoinsPool)
					SetCoinsPool();


			for (int i = 0; i < howMany; i++) {

					float varPos = (float)(i * this.unitIncrement); 

					
	                // With unitIncrement 0.1 and frequence 1, coin 10 sits at radius 1 and angle 1
	                // radian.
	                float posX = (float)(varPos * Mathf.Cos((float)(varPos * this.frequence)));
	                float posY = (float)(varPos * Mathf.Sin((float)(varPos * this.frequence))); 

	                Vector3 coinPosition = (Vector3)new Vector3((float)(((Component)this).transform.position.x + posX),(float)(((Component)this).transform.position.y + posY),(float)0f);
					
					GameObject lock_obj = CoinsPool.GetPooledObject();

	                // An empty pool skips that coin, so fewer than howMany may appear.
	                if (lock_obj == (GameObject)null) {
	                    continue;
	                }
		                lock_obj.transform.position = coinPosition;
						lock_obj.SetActive(true);
	   		 }
	}
}
