using UnityEngine;
using System.Collections;

public class terrace : MonoBehaviour {
	public GameObject frnd;
	void OnCollisionEnter(Collision col) {
		if (col.gameObject.tag == "playerbullet") {
			GameObject[] tg=GameObject.FindGameObjectsWithTag("citizen");
			foreach(GameObject gm in tg){
				// Skips entries that are already destroyed.
				if(gm){
					gm.GetComponent<Animation>().Play();
					gm.GetComponent<Wander_Girl>().enabled=true;
				}
			}
			frnd.GetComponent<Animation>().Play("death");
			// Turning the collider off stops a second bullet from re-entering this branch and
			// starting another deathdelay, which would count the kill twice.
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
		GameObject[] tg=GameObject.FindGameObjectsWithTag("terraceguy");
		for(int i= 0; i < tg.Length; i ++){
			GameObject gm = tg[i] ;
			// Only terrace guys whose clampvalue is disabled are switched on and set walking; guys
			// already walking keep their current animation.
			if(gm.GetComponent<clampvalue>()){
				if((gm.GetComponent<clampvalue>().enabled==false)){
				gm.GetComponent<clampvalue>().enabled=true;
				gm.GetComponent<Animation>().Play("walk");
				}
			}
		}
		Destroy(transform.gameObject);
		board.killed++;
		StopCoroutine("deathdelay");
	}
}
