/*
 * Loads four sound clips at start. From the first frame on, every 7 seconds it makes an object
 * named exactly "Wolf" play its howl animation once and play the wolf sound.
 */
using System;

[System.Serializable]
public class animation_script : UnityEngine.MonoBehaviour
{
public UnityEngine.AudioClip stagsound;
public UnityEngine.AudioClip elephantsound;
public UnityEngine.AudioClip wolfsound;
public UnityEngine.AudioClip loindsound;
public bool start;
public string ObjName;
public virtual void  Start (){
elephantsound = (UnityEngine.AudioClip)UnityEngine.Resources.Load("sounds/Elephant Sounds[via torchbrowser.com]");
wolfsound = (UnityEngine.AudioClip)UnityEngine.Resources.Load("sounds/Wolf #1");
loindsound = (UnityEngine.AudioClip)UnityEngine.Resources.Load("sounds/Lion Roaring #1");
stagsound = (UnityEngine.AudioClip)UnityEngine.Resources.Load("sounds/Red_stag_roar-Sam_Doe_-2004708707");
ObjName= gameObject.name;
}

/// <summary>
/// start flips once, so the 7-second repeat is scheduled a single time.
/// </summary>
public virtual void  Update (){
if(!start){
start=!start;
InvokeRepeating("animation",0F,7F);
}
}
/// <summary>
/// This method hides the inherited animation member, so the clip is reached through
/// transform.animation.
/// </summary>
public new virtual void  animation (){
if(ObjName.Equals("Wolf")){
UnityEngine.MonoBehaviour.print("wolf...........");
transform.animation.Play("howl");
transform.animation.wrapMode = UnityEngine.WrapMode.Once;
audio.PlayOneShot(wolfsound);
}

}
public virtual void  Main (){

}
}
