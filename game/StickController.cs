/*
 * Makes the object tagged hero follow this object's x and y once it enters this trigger, unless
 * the hero has a shield at that moment.
 */
using System;
using UnityEngine;

[Serializable]
public class StickController : MonoBehaviour
{
    Transform HeroTransform;
    Transform thisTransform; HeroController heroCtrl;

    public void Start()
    {
        thisTransform = transform;
        heroCtrl = (HeroController)GameObject.Find("Hero").GetComponent("HeroController");
    }

    public void Update()
    {
        if (HeroTransform)
            HeroTransform.position = new Vector3(thisTransform.position.x, thisTransform.position.y, HeroTransform.position.z);
    }

    public void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "hero")
        {
            if (heroCtrl.hasShield)
                return;
            // The reference is never cleared, so the hero keeps following on every later frame.
            HeroTransform = col.gameObject.transform;
        }
    }
}
