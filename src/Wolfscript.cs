/*
 * Same enemy logic as the stag script, using the runBite animation for attacks. Update tracks
 * distances and calls Attack until two hits; Attack drains health through Dam and plays sound
 * through audioplay, both limited by time. A close bullet or the first hit triggers a run toward
 * Target, and the second hit ends it. Each step waits while gui_script.stopescene is set.
 */
using System;

[System.Serializable]
public class Wolfscript : UnityEngine.MonoBehaviour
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
public virtual void  Start (){
// devalue resets DistBull to 100 every 0.02 s, so a bullet that has vanished cannot leave a stale
// reading under 10.
DistBull = 100;
if(!gui_script.stopescene)
InvokeRepeating("devalue", 0F, 0.02F);
}

public virtual void  Update (){
	if(dead && !gui_script.stopescene){
	transform.LookAt(Target);
	transform.position = UnityEngine.Vector3.MoveTowards(transform.position, Target.position, UnityEngine.Time.deltaTime*5);}
if(!gui_script.stopescene){
Distanc = (int)UnityEngine.Vector3.Distance(Target.position, transform.position);
if(count < 2)
Attack();
if(bullet){
DistBull = (int)UnityEngine.Vector3.Distance(bullet.transform.position, transform.position);
}
// Runs once because Active stays true: the first run is cancelled and Walk_To_Player2 is scheduled
// 2 s later, while dead starts the chase in Update.
if(DistBull<10 && !dead && !Active){
Active=true;
CancelInvoke("Running");
CancelInvoke("Walk_To_Player");
Invoke("Walk_To_Player2",2F);
dead=true;
}
}
}
public virtual void  OnCollisionEnter ( UnityEngine.Collision collision  ){
if(!gui_script.stopescene){
if(collision.other.tag=="Bullet"){
	count++;
UnityEngine.MonoBehaviour.print("bullet");
	// Because of the else-if, a hit is handled as either the first or the second, never both; a
	// third hit changes only count.
	if(count==1){
	CancelInvoke("Walk_To_Player2");
	CancelInvoke("Running2");
	animation.Play("getHit",UnityEngine.PlayMode.StopAll);
	Invoke("Walk_To_Player",1F);
	}
	else if(count==2){
	dead=false;
	gui_script.currentscore++;
	CancelInvoke("Attack");
	CancelInvoke("Running");
	CancelInvoke("Walk_To_Player");
	CancelInvoke("Walk_To_Player2");
	CancelInvoke("Running2");
	animation.Play("death",UnityEngine.PlayMode.StopAll);
	UnityEngine.Object.Destroy(gameObject,4F);
	}
}
}
}
public virtual void  Walk_To_Player (){
if(!gui_script.stopescene){
	transform.LookAt(Target);
	// A random whole offset of at most 10 units along x, applied after facing Target, so each run
	// starts from a shifted spot.
	i= (int)UnityEngine.Random.Range(-10F,10F);
	UnityEngine.Vector3 pos = transform.position;
	pos.x = transform.position.x+i;
	transform.position = pos;
	animation.Play("run",UnityEngine.PlayMode.StopAll);
	InvokeRepeating("Running",0F,0.03F);
}
}
public virtual void  Walk_To_Player2 (){
if(!gui_script.stopescene){
	transform.LookAt(Target);
	i= (int)UnityEngine.Random.Range(-10F,10F);
	UnityEngine.Vector3 pos = transform.position;
	pos.x = transform.position.x+i;
	transform.position = pos;
	animation.Play("run",UnityEngine.PlayMode.StopAll);
	InvokeRepeating("Running2",0F,0.03F);
}
}
public virtual void  Running (){
if(!gui_script.stopescene)
	transform.Translate(UnityEngine.Vector3.forward*UnityEngine.Time.deltaTime*5);
}
public virtual void  Running2 (){
if(!gui_script.stopescene)
	transform.Translate(UnityEngine.Vector3.forward*UnityEngine.Time.deltaTime*5);
}
public virtual void  Attack (){
if(!gui_script.stopescene){
bullet = UnityEngine.GameObject.FindGameObjectWithTag("Bullet");
	// The bullet lookup may return null, and Update then keeps the last DistBull until devalue
	// resets it.
	if(Distanc < 30){
		Invoke("animat",0F);
		if(Distanc < 6) {
		animation.Play("runBite",UnityEngine.PlayMode.StopAll);
		Dam();
		audioplay();
		CancelInvoke("animat");
		CancelInvoke("Running");
		CancelInvoke("Running2");
		kill1 =true;
		}
	}
}
}
public virtual void  animat (){
if(!gui_script.stopescene)
	animation.Play("runBite",UnityEngine.PlayMode.StopAll);
}
public virtual void  OnGUI (){
if(!gui_script.stopescene && kill1)
	UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0F,0F,UnityEngine.Screen.width,UnityEngine.Screen.height), tex);
}
public virtual void  devalue (){
if(!gui_script.stopescene)
	DistBull=100;
}
public virtual void  Dam (){
if(!gui_script.stopescene){
// Time stamps limit damage to 5 health per 0.2 s and sound to once per second; the first call of
// each only records the time.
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
