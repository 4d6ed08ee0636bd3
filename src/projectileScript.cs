using UnityEngine;

public class projectileScript : MonoBehaviour {

	public Vector3 muzzleVelocity;
	public float TTL;
	public bool isBallistic;
	public float Drag;
	
	void Start () {

		// A TTL of 0 means unset, and the bullet then lives 5 seconds.
		if (TTL == 0f)
			TTL = 5;
		print (TTL);
		Invoke("projectileTimeout",TTL);
	}

	void Update () {
		if (Drag!=0){

			// Each frame v becomes v*(1-Drag*dt). With Drag 0.5 and dt 0.02, speed drops 1% per
			// frame.
			muzzleVelocity += muzzleVelocity * (-Drag * Time.deltaTime);//drag force
		}
		if (isBallistic)
			
			muzzleVelocity += Physics.gravity * Time.deltaTime;//gravity force
		
		// Stops before LookAt, which would otherwise face the bullet's own position.
		if (muzzleVelocity == Vector3.zero)
			return;//no need to continue
		
		//translate projectile, can be done using forces with a rigidbody aswel
		transform.position += muzzleVelocity * Time.deltaTime;//velocity
		//Orient projectile with motion.
		transform.LookAt(transform.position + muzzleVelocity.normalized);//projectiles will face the direction there going, an arrow will head down overtime
		
		
		Debug.DrawLine(transform.position,transform.position + muzzleVelocity.normalized,Color.red);//straight red line shows orientation of projectile, left from red lines mark position of frame
	}

	void projectileTimeout(){
		DestroyObject (gameObject);
	}

}
