using UnityEngine;

// script inserted on animal enable to kill player
[System.Serializable]
public class spinosaurus : MonoBehaviour

{

public int count; // bullet hit count
public Transform Target; // player
public int Distanc;// distanc from player
public Texture tex; // red texture
public bool kill1 = false; // to activate the gui killed
public int DistBull ; 
public GameObject bullet; // bulet
public bool dead; // animal death
public int i; // random x movement
public bool Active = false; // check for animal activity
public float delay = 0; // delay for  damage animation on player
public float adelay = 0; // delay for animal sound from start
public void Start () 
{
DistBull = 100;
dead = false;
if (gui_script.stopescene == false)
{
// This only starts if the scene is unpaused at Start. Each callback checks the pause flag again,
// so paused ticks do nothing.
InvokeRepeating("devalue",0.0F,0.02F);// reset distance from bullet
}
}

public void Update () 
{
// Here dead means charging, not dead. It is set when the player first comes within 50 or on the
// first bullet hit, and cleared on the fifth hit.
if (dead == true && gui_script.stopescene == false) // when bullet is hit the animal will go to the player infront
{
transform.LookAt(Target);
// Aims at a point 22 units along z from the player and closes on it at up to 15 units per second.
var targetPostion =  new Vector3( Target.position.x, Target.position.y, Target.position.z + 22 );
transform.position = Vector3.MoveTowards( transform.position, targetPostion ,Time.deltaTime * 15);
}
if (gui_script.stopescene == false)
{
Distanc = (int)Vector3.Distance(Target.position, transform.position);
if (count < 5) // a dying animal bites no more
Attack(); // damnge to player
bullet = GameObject.FindGameObjectWithTag("Bullet"); // bullet variable
if(bullet != null) // distance from bullet
   {
   DistBull = (int)Vector3.Distance(bullet.transform.position, transform.position); ;
   }
   
if (Distanc < 50) // wait for player to stand  infront
{
if (dead == false)
{
// Active makes the approach fire only once, and this class never clears it.
if (Active == false) 
{
Active = true;
CancelInvoke("Running");
CancelInvoke("Walk_To_Player");

Invoke("Walk_To_Player2",2);
print("dead");
dead = true;
}
}
}
}

}

public void OnCollisionEnter(Collision collision) 
{
if (gui_script.stopescene == false)
{
if (collision.other.tag == "Bullet") // detect when bullet hit the animal
{
count +=1;
// Only hits 1 and 5 act, and hits 2 to 4 just count. Count keeps rising after 5 but matches no
// branch while the 4 second destroy waits.
if (count == 1) // hit animation
{
dead = true;

CancelInvoke("Walk_To_Player2");
CancelInvoke("Running2");
animation.Play("swing1", PlayMode.StopAll);
Invoke("Walk_To_Player",1);
}
else if (count == 5) // death animation
{
// Clearing dead stops the charge in Update, so the die animation plays in place.
dead = false;
gui_script.currentscore +=1;
CancelInvoke("Attack");
CancelInvoke("Running");
CancelInvoke("Walk_To_Player");
CancelInvoke("Walk_To_Player2");
CancelInvoke("Running2");
animation.Play("die", PlayMode.StopAll);
Destroy(gameObject ,4 );
}

}
}
}

public void Walk_To_Player ()
{
if (gui_script.stopescene == false)
{
transform.LookAt(Target);
// The int cast truncates, giving a sidestep of -9 to 9 units.
i = (int)Random.Range(-10.0f, 10.0f);
  Vector3 newPosition = transform.position;
  newPosition.x = transform.position.x + i;
  transform.position = newPosition;
animation.Play("run", PlayMode.StopAll);
InvokeRepeating("Running", 0.0F,0.03F);
}
}
public void Walk_To_Player2 ()
{
if (gui_script.stopescene == false)
{
transform.LookAt(Target);
i = (int)Random.Range(-10.0f, 10.0f);
  Vector3 newPosition = transform.position;
  newPosition.x = transform.position.x + i;
  transform.position = newPosition;
animation.Play("run", PlayMode.StopAll);
InvokeRepeating("Running2", 0.0F,0.03F);
}
}

public void Running()
{
if (gui_script.stopescene == false)
{
transform.Translate(Vector3.forward * Time.deltaTime * 5);
}
}

public void Running2() 
{
if (gui_script.stopescene == false)
{
transform.Translate(Vector3.forward * Time.deltaTime * 5);
}
}

public void Attack()
{
if (gui_script.stopescene == false)
{
bullet = GameObject.FindGameObjectWithTag("Bullet");
if(Distanc < 30)
{
     
     
 
       // The zero-delay Invoke is only queued, so within 25 the CancelInvoke below drops it and
       // bite is not replaced by run.
       Invoke("animat" , 0);
      
        
       if (Distanc < 25) // attacking animation
        {
         animation.Play("bite" , PlayMode.StopAll);
         Dam();
         audioplay();
         CancelInvoke("animat");
         CancelInvoke("Running");
         CancelInvoke("Running2");
         // Nothing in this class clears kill1, so the red overlay stays once the player is bitten.
         kill1 = true;
         }
 
}
}

}

public void animat() // running animation
{
if (gui_script.stopescene == false)
{
animation.Play("run" , PlayMode.StopAll); 
}
}

public void OnGUI () // draw killed texture to gui
{
if (gui_script.stopescene == false)
{
   if (kill1 == true)
   {
GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height) , tex);
}
}
}

/// <summary>
/// Runs every 0.02 s, and Update overwrites the value on frames where a bullet exists.
/// </summary>
public void devalue() // reset distance between bullet and animal
{
if (gui_script.stopescene == false)
{
DistBull = 100;
}
}

public void Dam() // deduct health when hit by animal
{
 if (gui_script.stopescene == false)
{
    // Zero means no bite yet. The first call only starts the clock, then 5 health is lost every
    // 0.2 s, which is 25 per second while in range.
    if(delay == 0)
                {
                    delay = Time.time;
                }
                if(delay + (0.2F) <= Time.time)
                {
                    gui_script.HEALTH -= 5; 
                    delay = Time.time;
                }
}
}


public void audioplay() // sound when animal kill yopu
{ // delay to make it as a single sound
if (gui_script.stopescene == false)
{
if (main_menu.soundbool) // script work when sound is on
{
if(adelay == 0)
                {
                    adelay = Time.time;
                }
                // Holds the sound to at most once a second during a continuous bite.
                if(adelay + (1) <= Time.time)
                {
                       Target.audio.Play();
                       print("nva");
                     adelay = Time.time;
                                  
                            if (gui_script.kill == true)
                            {
                             Target.audio.Stop();
            
                            }   
                }
}
}
}
}
