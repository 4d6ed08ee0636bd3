/*
 * Each physics step, looks for the spawned bullet by name and, once it is found, switches to this
 * camera and chases the bullet.
 */
using UnityEngine;


public class FollowBulet : MonoBehaviour {

	GameObject target;
	Vector3 offset;
	
	public Camera maincam;
	public Canvas maincan;
	Vector3 startpos;
	Vector3 startrotation;
	
	void FixedUpdate ()
	{
		
		target=GameObject.Find("realbullet(Clone)");
		if(target==null)
		{
			return;
		}
		
		GetComponent<Camera>().enabled=true;
		maincam.enabled=false;
		maincan.enabled=false;
		
		offset.y=0.2f;
		Vector3 tp=target.transform.position;
		// Each step moves 7% of the remaining distance to a point 0.2 above the bullet, so the
		// camera trails behind it smoothly.
		transform.position=Vector3.Lerp(transform.position,tp+offset,0.07f);
		transform.LookAt (target.transform);
	}
	
	
}
