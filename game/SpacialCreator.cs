/*
 * Places coins taken from the CoinsPool factory along a spiral around this object's position, one
 * per requested star. Any point for which the pool returns no object is skipped.
 */
using System;

using UnityEngine;
[Serializable]
public class SpacialCreator : MonoBehaviour
{
	public GameObject StarItem;
	public float frequence;
	public float unitIncrement;

	private GameObjectFactory CoinsPool;

	public SpacialCreator (){
		this.frequence = 1f;
		this.unitIncrement = 0.1f;
	}

    public virtual void Start()
    {
            SetCoinsPool();
    }

	public virtual void SetCoinsPool(){
			GameObject go = GameObject.Find("CoinsPool");
			CoinsPool = go.GetComponent("GameObjectFactory") as GameObjectFactory;
	}

	public virtual void CreateStars(int howMany){

			if(!CoinsPool)
					SetCoinsPool();


			for (int i = 0; i < howMany; i++) {

					float varPos = i * this.unitIncrement; 

					
	                // Each step i lies at radius i*unitIncrement and at an angle of
	                // radius*frequence radians. With the defaults, coin 10 sits at radius 1 and
	                // angle 1 radian, about (0.54, 0.84) from the centre.
	                float posX = varPos * Mathf.Cos(varPos * this.frequence);
	                float posY = varPos * Mathf.Sin(varPos * this.frequence); 

	                Vector3 coinPosition = new Vector3(this.transform.position.x + posX,this.transform.position.y + posY,0f);
					
					GameObject coin = CoinsPool.GetPooledObject();

	                if (coin == null) {
	                    continue;
	                }
		                coin.transform.position = coinPosition;
						coin.SetActive(true);
	   		 }
	}
}
