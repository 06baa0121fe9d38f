using UnityEngine;

/// <summary>
/// Patrols pointA, pointb, pointc, pointd in order; exactly one of pA..pD should be true to pick
/// the current target.
/// </summary>
public class movment : MonoBehaviour {
	public GameObject pointa;
	public GameObject pointb;
	public GameObject pointc;
	public GameObject pointd;
	public bool pA = true;
	public bool pB;
	public bool pC;
	public bool pD;
	/// <summary>
	/// Update never reads this; the turn rate is the literal 2.0 below.
	/// </summary>
	public float smooth = 2.0f;
	
	// Use this for initialization
	void Start () {
		pA = true;
		// Names are case-sensitive and must match the scene objects; a missing one leaves the
		// field null and Update throws.
		pointa = GameObject.Find("pointA");
		pointb = GameObject.Find("pointb");
		pointc = GameObject.Find("pointc");
		pointd = GameObject.Find("pointd");
	}
	
	// Update is called once per frame
	void Update () {
		if(pA){
		// If the object sits exactly on the target this is a zero vector, and LookRotation gets no
		// direction to face.
		Vector3 _direction = (pointa.transform.position - transform.position).normalized;
     
        //create the rotation we need to be in to look at the target
        Quaternion _lookRotation = Quaternion.LookRotation(_direction, Vector3.up);
    
        //rotate us over time according to speed until we are in the required rotation
        transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * 2.0f);
     
		// Moves 15 units per second and never overshoots the target.
		transform.position = Vector3.MoveTowards (transform.position, pointa.transform.position,  Time.deltaTime *15); 
	}		else if(pB){
		Vector3 _direction = (pointb.transform.position - transform.position).normalized;
     
        //create the rotation we need to be in to look at the target
        Quaternion _lookRotation = Quaternion.LookRotation(_direction, Vector3.up);
    
        //rotate us over time according to speed until we are in the required rotation
        transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * 2.0f);
     
		transform.position = Vector3.MoveTowards (transform.position, pointb.transform.position,  Time.deltaTime*15);
	}
	else if(pC){
		Vector3 _direction = (pointc.transform.position - transform.position).normalized;
     
        //create the rotation we need to be in to look at the target
        Quaternion _lookRotation = Quaternion.LookRotation(_direction, Vector3.up);
    
        //rotate us over time according to speed until we are in the required rotation
        transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * 2.0f);
     
		transform.position = Vector3.MoveTowards (transform.position, pointc.transform.position,  Time.deltaTime*15); 
	}
	else if(pD){
		Vector3 _direction = (pointd.transform.position - transform.position).normalized;
     
        //create the rotation we need to be in to look at the target
        Quaternion _lookRotation = Quaternion.LookRotation(_direction, Vector3.up);
    
        //rotate us over time according to speed until we are in the required rotation
        transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * 2.0f);
     
		transform.position = Vector3.MoveTowards (transform.position, pointd.transform.position,  Time.deltaTime *15); 
	}
	
		// Arrival is a 3-unit box on x and z only, so height differences are ignored.
		if(transform.position.x <= pointa.transform.position.x + 3 &&
	transform.position.x >= pointa.transform.position.x - 3 &&
	transform.position.z <= pointa.transform.position.z + 3 &&
	transform.position.z >= pointa.transform.position.z - 3	)
	{
	pB = true;
	pA = false;
	pC = false;
	pD = false;
	}
	
	// These checks run in sequence each frame, so if waypoint boxes overlap the later check wins
	// the flag.
	if(transform.position.x <= pointb.transform.position.x + 3 &&
	transform.position.x >= pointb.transform.position.x - 3 &&
	transform.position.z <= pointb.transform.position.z + 3 &&
	transform.position.z >= pointb.transform.position.z -3)
	{
	pB = false;
	pA = false;
	pC = true;
	pD = false;
	}
	if(transform.position.x <= pointc.transform.position.x + 3 &&
	transform.position.x >= pointc.transform.position.x - 3 &&
	transform.position.z <= pointc.transform.position.z + 3 &&
	transform.position.z >= pointc.transform.position.z - 3			)
	{
	pB = false;
	pA = false;
	pC = false;
	pD = true;
	}
	// Reaching the last waypoint sets pA again, closing the loop.
	if(transform.position.x <= pointd.transform.position.x + 3 &&
	transform.position.x >= pointd.transform.position.x - 3 &&
	transform.position.z <= pointd.transform.position.z + 3 &&
	transform.position.z >= pointd.transform.position.z - 3			)
	{
	pA = true;
	pB = false;
	pC = false;
	pD = false;
	}}
}
