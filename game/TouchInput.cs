using UnityEngine;
using System.Collections.Generic;
public partial class TouchInput:MonoBehaviour{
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
// Snapshot last frame's hits before rebuilding, so objects no longer under any finger can be told
// the touch left them.
this.touchesOld=new GameObject[this.touchList.Count];
this.touchList.CopyTo(this.touchesOld);
this.touchList.Clear();
foreach(Touch touch in Input.touches){
Ray _Ray=this.camera.ScreenPointToRay(touch.position);
if(Physics.Raycast(_Ray,out this.hit,Mathf.Infinity,this.touchInputMask)){
GameObject _GameObject=this.hit.transform.gameObject;
this.touchList.Add(_GameObject);
if(touch.phase==TouchPhase.Began){
_GameObject.SendMessage("OnTouchDown",this.hit.point,SendMessageOptions.DontRequireReceiver);
}
if(touch.phase==TouchPhase.Ended){
_GameObject.SendMessage("OnTouchUp",this.hit.point,SendMessageOptions.DontRequireReceiver);
}
if(touch.phase==TouchPhase.Stationary||touch.phase==TouchPhase.Moved){
_GameObject.SendMessage("OnTouchStay",this.hit.point,SendMessageOptions.DontRequireReceiver);
}
if(touch.phase==TouchPhase.Canceled){
_GameObject.SendMessage("OnTouchExit",this.hit.point,SendMessageOptions.DontRequireReceiver);
}

}
}
GameObject[] _Objects=this.touchesOld;
for(int _i=0;_i<_Objects.Length;_i++){
GameObject _GameObject=_Objects[_i];
if(!this.touchList.Contains(_GameObject)){
// Exit reuses the last raycast hit point, not a point on this object; if the last finger missed
// everything it is the last hit from any earlier frame.
_GameObject.SendMessage("OnTouchExit",this.hit.point,SendMessageOptions.DontRequireReceiver);
}
}
}
}
}
