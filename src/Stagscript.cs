/*
 * Drives an enemy that chases Target and hurts the player at close range. Each frame Update
 * measures the distance and calls Attack until two bullet hits have landed; Attack plays the horn
 * attack and calls Dam and audioplay, which limit health loss and sound by elapsed time. A nearby
 * bullet or the first hit starts a run toward Target through delayed Walk_To_Player calls and
 * repeating Running calls, and the second hit kills it. Each step is skipped while
 * gui_script.stopescene is set.
 */
using System;

[System.Serializable]
public class Stagscript : UnityEngine.MonoBehaviour
{
public int count;
public UnityEngine.Transform Target;
public int Distanc;
public UnityEngine.Texture tex;
public bool kill1;
public int DistBull;
public UnityEngine.GameObject bullet;
public bool dead;
public int i;
public bool Active;
public float delay = 0F;
public float adelay = 0F;
/// <summary>
/// DistBull starts at 100, above the trigger distance of 10, and devalue resets it every 0.02 s, so
/// only a fresh reading taken in Update can fall below 10.
/// </summary>
public virtual void  Start (){
DistBull = 100;
if(!gui_script.stopescene)
InvokeRepeating("devalue", 0F, 0.02F);}
public virtual void  Update (){
	// While dead is set the enemy closes on Target at 5 units per second; the second hit clears
	// it, which stops the chase.
	if(dead && !gui_script.stopescene){
	transform.LookAt(Target);
	transform.position =UnityEngine.Vector3.MoveTowards(transform.position, Target.position,UnityEngine. Time.deltaTime*5);}
if(!gui_script.stopescene){
Distanc = (int)UnityEngine.Vector3.Distance(Target.position, transform.position);
if(count < 2)
Attack();
if(bullet){
DistBull = (int)UnityEngine.Vector3.Distance(bullet.transform.position, transform.position);
}
// Active is never cleared, so this reaction runs at most once: it cancels the first run and starts
// the second one 2 s later.
if(DistBull < 10 && !dead && !Active){
Active = true;
CancelInvoke("Running");
CancelInvoke("Walk_To_Player");
Invoke("Walk_To_Player2", 2F);
dead = true;
}
}
}
public virtual void  OnCollisionEnter ( UnityEngine.Collision collision  ){
if(!gui_script.stopescene){
if(collision.other.tag == "Bullet"){
// The first hit swaps any second-phase run for the hit animation and a new run 1 s later. The
// second hit cancels every scheduled routine, adds a point and destroys the object after 4 s.
// Later hits only raise count.
count++;
UnityEngine.MonoBehaviour.print("bullet");
if(count == 1){
CancelInvoke("Walk_To_Player2");
CancelInvoke("Running2");
animation.Play("getHit", UnityEngine.PlayMode.StopAll);
Invoke("Walk_To_Player", 1F);
return;
}
if(count == 2){
dead = false;
gui_script.currentscore++;
CancelInvoke("Attack");
CancelInvoke("Running");
CancelInvoke("Walk_To_Player");
CancelInvoke("Walk_To_Player2");
CancelInvoke("Running2");
animation.Play("death", UnityEngine.PlayMode.StopAll);
UnityEngine.Object.Destroy(gameObject, 4F);
return;
}
}
}
}
public virtual void  Walk_To_Player (){
if(!gui_script.stopescene){
transform.LookAt(Target);
// The int cast truncates the random float, giving a whole sideways shift of at most 10 units.
i = (int)UnityEngine.Random.Range(-10F, 10F);
UnityEngine.Vector3 pos = transform.position;
pos.x = transform.position.x+i;
transform.position = pos;
animation.Play("run", UnityEngine.PlayMode.StopAll);
InvokeRepeating("Running", 0F, 0.03F);
}
}
public virtual void  Walk_To_Player2 (){
if(!gui_script.stopescene){
transform.LookAt(Target);
i = (int)UnityEngine.Random.Range(-10F, 10F);
UnityEngine.Vector3 pos = transform.position;
pos.x = transform.position.x+i;
transform.position = pos;
animation.Play("run", UnityEngine.PlayMode.StopAll);
InvokeRepeating("Running2", 0F, 0.03F);
}
}
public virtual void  Running (){
if(!gui_script.stopescene)
transform.Translate(UnityEngine.Vector3.forward*UnityEngine.Time.deltaTime*5);}
public virtual void  Running2 (){
if(!gui_script.stopescene)
transform.Translate(UnityEngine.Vector3.forward*UnityEngine.Time.deltaTime*5);}
public virtual void  Attack (){
	if(!gui_script.stopescene){
	bullet = UnityEngine.GameObject.FindGameObjectWithTag("Bullet");
	// Within 30 units the attack animation is queued; within 6 units it plays at once, the queued
	// call and runs are cancelled, and kill1 turns on the full-screen texture in OnGUI.
	if(Distanc < 30){
		Invoke("animat", 0F);
		if(Distanc < 6){
		animation.Play("hornAttack1", UnityEngine.PlayMode.StopAll);
		Dam();
		audioplay();
		CancelInvoke("animat");
		CancelInvoke("Running");
		CancelInvoke("Running2");
		kill1 = true;
		}
	}
	}
}
public virtual void  animat (){
	if(!gui_script.stopescene)
	animation.Play("hornAttack1", UnityEngine.PlayMode.StopAll);}
public virtual void  OnGUI (){
	if(!gui_script.stopescene && kill1)
	UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0F, 0F, UnityEngine.Screen.width, UnityEngine.Screen.height), tex);}
public virtual void  devalue (){
	if(!gui_script.stopescene)
	DistBull = 100;}
public virtual void  Dam (){
	if(!gui_script.stopescene){
	// The first call only stamps the time. After that, each call at least 0.2 s past the stamp
	// takes 5 health, so a stamp at 10.0 means health drops at 10.25.
	if(delay == 0)
	delay = UnityEngine.Time.time;
	if((delay+0.2F) > UnityEngine.Time.time)
		return;
	gui_script.HEALTH-=5;
	delay = UnityEngine.Time.time;
	}
}
public virtual void  audioplay (){
	if(!gui_script.stopescene && main_menu.soundbool){
	if(adelay == 0)
	adelay = UnityEngine.Time.time;
	if((adelay+1) > UnityEngine.Time.time)
		return;
	Target.audio.Play();UnityEngine.MonoBehaviour.print("nva");
	adelay = UnityEngine.Time.time;
	if(gui_script.kill)
		Target.audio.Stop();
	}
}
public virtual void  Main (){}
}
