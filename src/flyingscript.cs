/*
 * Flies the object along a loop of three scene points, A then B then C then back to A. Each frame
 * it turns and moves toward the point whose flag is set, then swaps flags when it comes within
 * reach of a point.
 */
using System;

[System.Serializable]
public class flyingscript : UnityEngine.MonoBehaviour
{
public UnityEngine.GameObject pointa;
public UnityEngine.GameObject pointb;
public UnityEngine.GameObject pointc;
public bool pA = true;
public bool pB;
public bool pC;
public int speed = 40;
public virtual void  Start (){
// The points are looked up by name once; Update assumes all three exist.
pA=true;
pointa=UnityEngine.GameObject.Find("flyingpointA");
pointb=UnityEngine.GameObject.Find("flyingpointB");
pointc=UnityEngine.GameObject.Find("flyingpointC");
}

public virtual void  Update (){
// Only one flag is set at a time, so just one branch runs. Rotation eases toward the target at
// twice deltaTime per frame, while movement is capped at speed units per second.
if(pA){
UnityEngine.Vector3 targetA = pointa.transform.position;
UnityEngine.Quaternion rotationA = UnityEngine.Quaternion.LookRotation(targetA - transform.position, UnityEngine.Vector3.up);
transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, rotationA, UnityEngine.Time.deltaTime * 2.0F);
transform.position = UnityEngine.Vector3.MoveTowards(transform.position, pointa.transform.position, UnityEngine.Time.deltaTime*speed);
}
else if(pB){
UnityEngine.Vector3 targetB = pointb.transform.position;
UnityEngine.Quaternion rotationB = UnityEngine.Quaternion.LookRotation(targetB - transform.position, UnityEngine.Vector3.up);
transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, rotationB, UnityEngine.Time.deltaTime * 2.0F);
transform.position = UnityEngine.Vector3.MoveTowards(transform.position, pointb.transform.position, UnityEngine.Time.deltaTime*speed);
}
else if (pC){
UnityEngine.Vector3 targetC = pointc.transform.position;
UnityEngine.Quaternion rotationC = UnityEngine.Quaternion.LookRotation(targetC - transform.position, UnityEngine.Vector3.up);
transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, rotationC, UnityEngine.Time.deltaTime * 2.0F);
transform.position = UnityEngine.Vector3.MoveTowards(transform.position, pointc.transform.position, UnityEngine.Time.deltaTime*speed);
}
// Reaching a point means being within 3 units of it on both x and z, with height ignored. For
// example, x 102 against point x 100 passes, since it is neither above 103 nor below 97.
if(!(transform.position.x>(pointa.transform.position.x+3)))
if(!(transform.position.x<(pointa.transform.position.x-3)))
if(!(transform.position.z>(pointa.transform.position.z+3)))
if(!(transform.position.z<(pointa.transform.position.z-3))){
pB=true;
pA=false;
pC=false;
}
if(!(transform.position.x>(pointb.transform.position.x+3)))
if(!(transform.position.x<(pointb.transform.position.x-3)))
if(!(transform.position.z>(pointb.transform.position.z+3)))
if(!(transform.position.z<(pointb.transform.position.z-3))){
pB=false;
pA=false;
pC=true;
}
// These checks do not look at the current flag and run in order A, B, C, so if two zones overlap,
// the later one wins.
if(!(transform.position.x>(pointc.transform.position.x+3)))
if(!(transform.position.x<(pointc.transform.position.x-3)))
if(!(transform.position.z>(pointc.transform.position.z+3)))
if(!(transform.position.z<(pointc.transform.position.z-3))){
pB=false;
pA=true;
pC=false;
}
}
public virtual void  Main (){

}
}
