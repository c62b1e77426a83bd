/*
 * Turns screen touches into messages sent to the scene objects they land on. Each frame, Update
 * casts a ray from this object's camera through every touch and records each object it hits. Each
 * hit object gets a down, up, stay or exit message, chosen by the touch's phase. Objects hit in
 * the previous frame but not in this one get an exit message.
 */
using UnityEngine;
using System.Collections.Generic;
public class TouchInput:MonoBehaviour{
public LayerMask touchInputMask;
private List<GameObject> touchList;
private GameObject[] touchesOld;
private RaycastHit hit;
public TouchInput(){
this.touchList=new List<GameObject>();
}
private void  Update(){
// With zero touches it runs once more while objects are still listed, so lifting every finger sends their exit.
if(Input.touchCount>0||this.touchList.Count>0){
// Snapshots last frame's hits before clearing, so the final loop can find objects no finger is on
// any more.
this.touchesOld=new GameObject[this.touchList.Count];
this.touchList.CopyTo(this.touchesOld);
this.touchList.Clear();
foreach(Touch touch in Input.touches){
Ray ray=this.camera.ScreenPointToRay(touch.position);
if(Physics.Raycast(ray,out this.hit,Mathf.Infinity,this.touchInputMask)){
GameObject touched=this.hit.transform.gameObject;
this.touchList.Add(touched);
if(touch.phase==TouchPhase.Began){
// DontRequireReceiver lets an object without a matching handler ignore the message without raising
// an error.
touched.SendMessage("OnTouchDown",this.hit.point,SendMessageOptions.DontRequireReceiver);
}
if(touch.phase==TouchPhase.Ended){
touched.SendMessage("OnTouchUp",this.hit.point,SendMessageOptions.DontRequireReceiver);
}
if(touch.phase==TouchPhase.Stationary||touch.phase==TouchPhase.Moved){
touched.SendMessage("OnTouchStay",this.hit.point,SendMessageOptions.DontRequireReceiver);
}
if(touch.phase==TouchPhase.Canceled){
touched.SendMessage("OnTouchExit",this.hit.point,SendMessageOptions.DontRequireReceiver);
}

}
}
for(int i=0;i<this.touchesOld.Length;i++){
GameObject touched=this.touchesOld[i];
if(!this.touchList.Contains(touched)){
touched.SendMessage("OnTouchExit",this.hit.point,SendMessageOptions.DontRequireReceiver);
}
}
}
}
}
