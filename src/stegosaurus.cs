using UnityEngine;

[System.Serializable]
public class stegosaurus : MonoBehaviour

{
// script for stegeosorus
public int count;// biullet hit count
public Transform Target; // Player
public int Distanc;// distance from player
public Texture tex; // red texture
public bool kill1 = false;// detect when the player is killed by the animal
public int DistBull ; // distance from bullet
public GameObject bullet; // bullet variable
public bool dead; // animal death flag
public int i; // random x position movement
public bool Active = false; //actie flag
public float delay = 0; // delay for damage after an attack
public float adelay = 0; // delay for animal sound from start

public void Start () 
{
DistBull = 100;
if (gui_script.stopescene == false)
{
// Only started if unpaused at Start. Each tick also checks the pause flag.
InvokeRepeating("devalue",0.0F,0.02F);
}

}

public void Update () 
{
// Acts as a charge flag. It is set on approach or on the first hit and cleared on the fifth.
if (dead == true && gui_script.stopescene == false) // when hit by a bullet
{
transform.LookAt(Target);
// Charges toward a spot 22 units along z from the player at up to 15 units per second.
var targetPostion =  new Vector3( Target.position.x, Target.position.y, Target.position.z + 22 );
transform.position = Vector3.MoveTowards( transform.position, targetPostion ,Time.deltaTime * 15);
print("dead..............");
}


if (gui_script.stopescene == false)
{
Distanc = (int)Vector3.Distance(Target.position, transform.position);
if (count < 5) // a dying animal bites no more
Attack();
bullet = GameObject.FindGameObjectWithTag("Bullet");
if(bullet != null)
   {
   DistBull = (int)Vector3.Distance(bullet.transform.position, transform.position); ;
   }

if (Distanc < 50)
{
if (dead == false)
{
// The Active guard lets this trigger only once, and Walk_To_Player2 starts 2 s later.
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
if (collision.other.tag == "Bullet") // when bullet hit 
{
count +=1;
// Only the first and fifth hits do anything. Later counts match no branch while destruction is
// pending.
if (count == 1)  // hit animation
{
dead = true;
CancelInvoke("Walk_To_Player2");
CancelInvoke("Running2");
animation.Play("swing", PlayMode.StopAll);
Invoke("Walk_To_Player",1);
}
else if (count == 5) // death ani ,ation
{
// Dropping the flag halts the charge so the die animation plays where the animal stands.
dead = false;
gui_script.currentscore +=1;
CancelInvoke("Attack");
CancelInvoke("Running");
CancelInvoke("Walk_To_Player");
CancelInvoke("Walk_To_Player2");
CancelInvoke("Running2");
animation.Play("die", PlayMode.StopAll);
// The 4 second delay leaves time for the die animation.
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
// Casting to int truncates, so the x jump is a whole number from -9 to 9.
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

public void Running() // move forward
{
if (gui_script.stopescene == false)
{
transform.Translate(Vector3.forward * Time.deltaTime * 5);
}
}

public void Running2() // move forward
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
     
     
 
       // The zero-delay call is queued, so when closer than 25 the cancel below removes it and
       // swing is not overridden by run.
       Invoke("animat" , 0);
      
        
       if (Distanc < 25) // attack
        {
         animation.Play("swing" , PlayMode.StopAll);
         Dam();
         audioplay();
         CancelInvoke("animat");
         CancelInvoke("Running");
         CancelInvoke("Running2");
         // This class never resets kill1, so the overlay persists after the first attack.
         kill1 = true;
         }
 
}
}

}

public void animat()
{
if (gui_script.stopescene == false)
{
animation.Play("run" , PlayMode.StopAll); 
}
}

public void OnGUI () // draw red texture to gui
{
if (gui_script.stopescene == false)
{
   if (kill1 == true)
   {
 GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height) , tex);
}
}
}

public void devalue() // reset distance between bullet and animal
{
if (gui_script.stopescene == false)
{
DistBull = 100;
}
}

public void Dam()
{
 if (gui_script.stopescene == false)
{
    // A zero delay means no attack has happened yet. The first call sets the clock, then 5 health
    // is taken per 0.2 s, which is 25 per second.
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

public void audioplay()
{
    // delay to make it as a single sound at one time
if (gui_script.stopescene == false)
{
if (main_menu.soundbool) // if sound is on
{
if(adelay == 0)
                {
                    adelay = Time.time;
                }
                // Plays at most once per second while the swing repeats every frame.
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
