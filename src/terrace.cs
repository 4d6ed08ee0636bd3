/*
 * Reacts to a player bullet hit: citizens play their animation and get Wander_Girl enabled, frnd
 * plays its death animation, and the main camera's swapgun is told through collidePlay. After
 * three seconds a coroutine switches from the camera2 camera back to the main camera, shows the
 * main canvas, restarts any disabled clampvalue on terraceguy objects, destroys this object and
 * increments board.killed.
 */
using UnityEngine;
using System.Collections;

public class terrace : MonoBehaviour {
	public GameObject frnd;
	void OnCollisionEnter(Collision col) {
		if (col.gameObject.tag == "playerbullet") {
			GameObject[] citizens=GameObject.FindGameObjectsWithTag("citizen");
			foreach(GameObject citizen in citizens){
				if(citizen){
					citizen.GetComponent<Animation>().Play();
					citizen.GetComponent<Wander_Girl>().enabled=true;
				}
			}
			frnd.GetComponent<Animation>().Play("death");
			// The collider is disabled at once, so later bullets cannot start the sequence again
			// during the three-second wait.
			GetComponent<CapsuleCollider>().enabled=false;
			GameObject obj=GameObject.FindWithTag("MainCamera");
			if(obj){
				obj.GetComponent<swapgun>().collidePlay();
			}
			StartCoroutine("deathdelay");
		}
	}
	IEnumerator deathdelay()
	{
		yield return new WaitForSeconds (3f);
		GameObject cam2=GameObject.FindGameObjectWithTag("camera2");       
		cam2.GetComponent<Camera>().enabled=false;
		GameObject cam=GameObject.FindGameObjectWithTag("MainCamera");       
		cam.GetComponent<Camera>().enabled=true;
		GameObject maincanvas=GameObject.FindGameObjectWithTag("maincanvas");       
		maincanvas.GetComponent<Canvas>().enabled=true;
		GameObject[] terraceGuys=GameObject.FindGameObjectsWithTag("terraceguy");
		for(int i= 0; i < terraceGuys.Length; i ++){
			GameObject terraceGuy = terraceGuys[i] ;
			// Only terraceguy objects that have a clampvalue and have it disabled are re-enabled
			// and set to the walk animation.
			if(terraceGuy.GetComponent<clampvalue>()){
				if((terraceGuy.GetComponent<clampvalue>().enabled==false)){
				terraceGuy.GetComponent<clampvalue>().enabled=true;
				terraceGuy.GetComponent<Animation>().Play("walk");
				}
			}
		}
		Destroy(transform.gameObject);
		board.killed++;
		StopCoroutine("deathdelay");
	}
}
