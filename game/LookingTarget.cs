/*
 * On each physics step, rotates this object about Z to face either target or targetPosition,
 * chosen by isByPosition. It flips the Y scale when facing left so the sprite is not drawn upside
 * down.
 */
using UnityEngine;
using System;

[Serializable]
public class LookingTarget : MonoBehaviour {

	public Transform target;
	public bool isByPosition;
	public Vector3 targetPosition;

	// Use this for initialization
	public virtual void Start () {
	
	}

	public virtual void FixedUpdate () {

		Vector2 vDiff = new Vector2();

		if (isByPosition) vDiff = new Vector2(targetPosition.x,targetPosition.y); 
		else vDiff = new Vector2(target.position.x,target.position.y);

			
		vDiff -= (Vector2)transform.position;
		vDiff.Normalize();

		float fAngle = Mathf.Atan2(vDiff.y,vDiff.x) * Mathf.Rad2Deg;
		
		transform.rotation = Quaternion.Euler(0,0,fAngle);

		Vector3 theScale = transform.localScale;

		// Example: a target straight to the left gives Atan2 of 180 degrees, outside the -90 to 90
		// range, so the Y scale turns negative. It is flipped back only once the angle returns to
		// that range.
		if ((fAngle < -90) || (fAngle > 90)) {
			if(theScale.y > 0){
				theScale.y *= (-1);
				transform.localScale = theScale;
			}
		} else {
			if(theScale.y < 0){
				theScale.y *= (-1);
				transform.localScale = theScale;
			}
		}




	}
}
