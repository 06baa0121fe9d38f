/*
 * Drives an enemy that chases Target, attacks it when close and dies on its third bullet hit.
 * Update measures the distance to Target and to the object tagged "Bullet". A nearby bullet or a
 * first hit starts a run through chained Invoke calls: Walk_To_Player repeats Running, and
 * Walk_To_Player2 repeats Running2. Every method checks the static gui_script.stopescene first,
 * and skips its work while that flag is true.
 */
using UnityEngine;

public class triceratops : MonoBehaviour
{
	public int count = 0;
	
	public Transform Target;
	public int Distanc;
	public Texture tex;
	public bool kill1 = false;
	/// <summary>
	/// Distance to the bullet; 100 acts as "far away" and is restored by devalue.
	/// </summary>
	public int DistBull;
	public GameObject bullet;
	public bool dead=false;
	public int i;
	public bool Active=false;
	
	/// <summary>
	/// Zero means not started yet; Dam and audioplay set it to the current time on their first
	/// call.
	/// </summary>
	public float delay = 0;
	public float adelay = 0;
 	
	
 	void Start () {
		DistBull = 100;
		// If stopescene is already true at Start, devalue is never scheduled for this object.
		if(!gui_script.stopescene)
		InvokeRepeating("devalue", 0, .02f);
	
		}

	void Update () {
	
		// While dead is set, the enemy faces Target and moves toward a point 22 units past Target
		// on z, at 15 units per second.
		if(dead && !gui_script.stopescene){
			transform.LookAt(Target);
			Vector3 waypoint = new Vector3(Target.position.x,Target.position.y, Target.position.z+22);
			transform.position =Vector3.MoveTowards(transform.position, waypoint, Time.deltaTime*15);
		}
		if(!gui_script.stopescene){
		Distanc =(int)Vector3.Distance(Target.position, transform.position);
		// After the third hit count stays at 3, so attacking stops.
		if(count < 3)
		Attack();
		print("distance..."+ Distanc);
		if(bullet) 
		DistBull =(int)Vector3.Distance(bullet.transform.position, transform.position);
		
		
		// For bools, "&!" gives the same result as && with a negation, but both sides are
		// evaluated. Active latches true, so this dodge runs at most once per enemy.
		if(DistBull < 10 &! dead &! Active){
			Active=true;
			CancelInvoke("Running");
			CancelInvoke("Walk_To_Player");
			Invoke("Walk_To_Player2", 2);
			print("dead");
			dead = true;
		}
		
	}
}
	
	
	
	
	
	void OnCollisionEnter (Collision collision) 
	{
	if(!gui_script.stopescene){
		if(collision.other.tag== "Bullet")
		{
			
			count++;
			if(count==1)
			{
				dead = true;
				CancelInvoke("Walk_To_Player2");	
				CancelInvoke("Running2");
				
				
					animation.Play("run",PlayMode.StopAll);
				Invoke("Walk_To_Player",1);
			}
			
			else if(count==3)
			{
				dead = false;
			gui_script.currentscore++;
                CancelInvoke("Attack");
				CancelInvoke("Running");
				CancelInvoke("Walk_To_Player");
				CancelInvoke("Walk_To_Player2");
				CancelInvoke("Running2");
					animation.Play("die",PlayMode.StopAll);
					Destroy(gameObject, 4.0f);
				
			}
			
			}
	}
	}
	
	void Walk_To_Player(){
		if(!gui_script.stopescene){
	
		transform.LookAt(Target); 
		// The float is truncated toward zero, so the sidestep along x is a whole number from -10
		// to 10.
		i =(int)Random.Range(-10.0f,10.0f); 
		Vector3 position = transform.position;
		position.x +=i;
		transform.position = position;
		animation.Play("run",PlayMode.StopAll);
		InvokeRepeating("Running",0, .03f);
	}
	}
	void Walk_To_Player2(){
		if(!gui_script.stopescene){
	
		transform.LookAt(Target); 
		i =(int)Random.Range(-10.0f,10.0f); 
		Vector3 position = transform.position;
		position.x +=i;
		transform.position = position;
		animation.Play("run",PlayMode.StopAll);
		InvokeRepeating("Running2",0, .03f);
	}
	}
	
	void Running(){
	if(!gui_script.stopescene){
			
		 transform.Translate(Vector3.forward*Time.deltaTime*5);
			
	}
		}
	void Running2(){
		if(!gui_script.stopescene){
				
			 transform.Translate(Vector3.forward*Time.deltaTime*5);
				
		}
			}
	
	
	void Attack(){
	
	
	if(!gui_script.stopescene){
			// Returns null when no bullet exists, and Update then keeps the last DistBull.
			bullet = GameObject.FindGameObjectWithTag("Bullet");
		 if(Distanc< 30){
	
			Invoke("animat",0);
			// From 25 up to 30 it only plays run; below 25 it attacks.
			if(Distanc <  25){
				  animation.Play("attack",PlayMode.StopAll);
				
				Dam();
		     	audioplay();
				// Cancelling stops the zero-delay run animation from replacing attack.
				CancelInvoke("animat");	
				CancelInvoke("Running");
				CancelInvoke("Running2");
				kill1 = true;
				
			}
			
		}
	}
	}
	
	void animat(){
	if(!gui_script.stopescene)
			 animation.Play("run",PlayMode.StopAll);
	}
	
    public void OnGUI()
	    {
    	if(!gui_script.stopescene){
			
			
		if(kill1)
     	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex);
	}
		}
	
	/// <summary>
	/// Restores the "far" value so a bullet that has gone does not keep a stale short distance.
	/// </summary>
	void devalue()
	{
	if(!gui_script.stopescene)
	 DistBull =100;
	}
	
	
	
	void Dam(){
	if(!gui_script.stopescene){
		// Example: a first call at t=5 sets delay to 5; at t=5.2 HEALTH drops by 5 and delay
		// becomes 5.2.
		if(delay == 0)
			delay = Time.time;
		if (delay+0.2f<= Time.time)
		{
			
			gui_script.HEALTH -=5;
			delay = Time.time;
		}
		
		
	}
	} 
	
	
	
	
	void audioplay(){
	if(!gui_script.stopescene && main_menu.soundbool){
        if (adelay == 0)
            adelay = Time.time;
        if (adelay + 1 <= Time.time)
        {
			Target.audio.Play() ;
			print("nva");
           adelay = Time.time;
		   // While gui_script.kill is set, the sound is stopped right after it starts.
		   if(gui_script.kill)
		    Target.audio.Stop() ;
        }

    	}}
	}
