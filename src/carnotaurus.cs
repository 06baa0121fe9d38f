/*
 * Runs a Unity enemy that chases a target, bites it when close, and dies after five bullet hits.
 * Each frame, Update measures the distance to the target and, while fewer than five hits have
 * landed, calls Attack. Coming within 50 units, or the first hit, sets dead, which makes Update
 * steer the body toward the target. One second later the enemy takes a random sideways step and
 * starts a repeating forward move. The fifth hit ends the chase, scores a point and destroys the
 * object. Every step is skipped while gui_script.stopescene is set.
 */
using System;
using UnityEngine;

[Serializable]
public class carnotaurus : MonoBehaviour
{
    public int count;
    public Transform Target;
    public int Distanc;
    public Texture tex;
    public bool kill1;
    public int DistBull;
    public GameObject bullet;
    public bool dead;
    public int i;
    public bool Active;
    public float delay;
    public float adelay;

    public virtual void Start()
    {
        DistBull = 100;
        dead = false;
        // The repeating reset is scheduled only if the scene is running at Start; otherwise
        // devalue never runs for this object.
        if(!gui_script.stopescene)
            InvokeRepeating("devalue", 0, 0.02f);
    }

    public virtual void Update()
    {
        if (dead == true && !gui_script.stopescene)
        {
            transform.LookAt(Target);
            // Heads for a point 22 units past the target on z, at 15 units per second, so at 60
            // frames per second each step is 0.25 units.
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(Target.position.x, Target.position.y, Target.position.z + 22), Time.deltaTime * 15);
        }

        if(!gui_script.stopescene)
        {
            // Truncating to int turns 49.9 into 49, so the 50, 30 and 25 thresholds below compare
            // whole units.
            Distanc = (int)Vector3.Distance(Target.position, transform.position);
            if (count < 5)
            Attack();
    
            if (bullet)
            DistBull = (int) Vector3.Distance(bullet.transform.position, transform.position);
    
            // Because dead turns true here, this runs once, and Active keeps it from starting
            // again after the fifth hit.
            if (Distanc < 50 && dead == false && Active == false)
            {
                {
                    Debug.Log("distance kam ho gya");
                    dead = true;
                    CancelInvoke("Walk_To_Player2");
                    CancelInvoke("Running2");
                    animation.Play("run", PlayMode.StopAll);
                    Invoke("Walk_To_Player", 1.0f);
                }
            }
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if(!gui_script.stopescene)
        {
            if (collision.other.tag == ("Bullet"))
            {
                count++;
    
                // The first bullet starts the same chase as the player coming near. Hits after the
                // fifth start nothing, because both checks test for exact counts, and from the fifth
                // on Update no longer attacks.
                if (count == 1)
                {
                    dead = true;
                    CancelInvoke("Walk_To_Player2");
                    CancelInvoke("Running2");
                    animation.Play("run", PlayMode.StopAll);
                    Invoke("Walk_To_Player", 1.0f);
                }
    
                if (count == 5)
                {
                    // Ending the chase, and keeping the player's nearness from starting it again,
                    // leaves the body where it fell.
                    dead = false;
                    Active = true;
                    gui_script.currentscore++;
                    CancelInvoke("Attack");
                    CancelInvoke("Running");
                    CancelInvoke("Walk_To_Player");
                    CancelInvoke("Walk_To_Player2");
                    CancelInvoke("Running2");
                    animation.Play("die", PlayMode.StopAll);
                    Destroy(gameObject, 4);
                }
            }
        }
    }

    public virtual void Walk_To_Player()
    {
        if (!gui_script.stopescene)
        {
            transform.LookAt(Target);
            // The cast truncates toward zero, so the whole band from -1 to 1 gives a step of 0,
            // making no sideways step the most likely result.
            i = (int)(UnityEngine.Random.Range(-10F, 10F));
            Vector3 position = transform.position;
            position.x = transform.position.x + i;
            transform.position = position;
            animation.Play("run", PlayMode.StopAll); 
            // Running moves 5 times the frame time along the local forward axis every 0.03
            // seconds, so its speed depends on both frame rate and call rate.
            InvokeRepeating("Running", 0, 0.03f);
        }
    }

    public virtual void Walk_To_Player2()
    {
        if (!gui_script.stopescene )
        {
            transform.LookAt(Target);
            i = (int)(UnityEngine.Random.Range(-10F, 10F));
            Vector3 position = transform.position;
            position.x = transform.position.x+i;
            transform.position = position;
            animation.Play("run", PlayMode.StopAll);
            InvokeRepeating("Running2", 0, 0.03f);
        }
    }

    public virtual void Running()
    {
        if (!gui_script.stopescene)
        transform.Translate(Vector3.forward * Time.deltaTime * 5);       
    }

    public virtual void Running2()
    {
        if (!gui_script.stopescene)
        transform.Translate(Vector3.forward * Time.deltaTime * 5);
    }

    public virtual void Attack()
    {
        if(!gui_script.stopescene)
        {
            bullet = GameObject.FindGameObjectWithTag("Bullet");
    
            if (Distanc < 30)
            {
                // From 25 to 30 units the run animation plays. Closer than 25, the same call
                // cancels it and bites instead.
                Invoke("animat", 0);
                if (Distanc < 25)
                {
                    animation.Play("bite", PlayMode.StopAll);
                    Dam();
                    audioplay();
                    CancelInvoke("animat");
                    CancelInvoke("Running");
                    CancelInvoke("Running2");
                    // Nothing here clears kill1, so once set, OnGUI keeps drawing tex over the
                    // whole screen.
                    kill1 = true;
                }
            }
        }
    }

    public virtual void animat()
    {
        if(!gui_script.stopescene)
        animation.Play("run", PlayMode.StopAll);
    }

    public virtual void OnGUI()
    {
        if(!gui_script.stopescene)
        {
            if (kill1)
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex);
        }
    }

    public virtual void devalue()
    {
        if(!gui_script.stopescene)
        {
            DistBull = 100;
        }
    }

    public virtual void Dam()
    {
        if(!gui_script.stopescene)
        {
            // A delay of 0 means not yet started. The first call only records the time, so damage
            // begins 0.2 seconds later and then removes 25 health per second while in bite range.
            if(delay == 0) delay = Time.time;
                if(delay+0.2f <= Time.time)
                {
                gui_script.HEALTH = gui_script.HEALTH - 5;
                delay = Time.time;
    
                }
        }
    }

    public virtual void audioplay()
    {
        if(!gui_script.stopescene && main_menu.soundbool)
        {
            // The same start pattern as Dam, throttling the target's sound to once per second.
            if(adelay == 0) adelay = Time.time;
            if(adelay+1 <= Time.time)
            {
            Target.audio.Play();
            print("nva");
            adelay = Time.time;
            // When gui_script.kill is set, the sound that just started is stopped in the same
            // call.
            if(gui_script.kill) Target.audio.Stop();
            }
        }
    
      
    }
}
