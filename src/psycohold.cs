/*
 * A player bullet here makes psyco play its death animation and swapgun react. Three seconds later
 * the view may return to the main camera and canvas, the parent is destroyed and board.killed
 * rises.
 */
using UnityEngine;
using System.Collections;

public class psycohold : MonoBehaviour {
	public GameObject psyco;

	void OnCollisionEnter (Collision col) {
		if (col.gameObject.tag == "playerbullet") {
		  psyco.GetComponent<Animation>().Play("death");
		  GameObject guncamera = GameObject.FindWithTag("MainCamera");
		  guncamera.GetComponent<swapgun>().collidePlay();
		  StartCoroutine ("deathdelay");
		}
	}

	IEnumerator deathdelay () 
	{
		yield return new WaitForSeconds(3);
		// This check happens before the current kill is added, so the view switches back only on
		// the first or second kill.
		if (board.killed <2 ){
		GameObject camera2 = GameObject.FindGameObjectWithTag("camera2");
		camera2.GetComponent<Camera>().enabled = false;
     GameObject maincamera = GameObject.FindGameObjectWithTag("MainCamera");
     maincamera.GetComponent<Camera>().enabled = true;
     GameObject actioncanvas = GameObject.FindGameObjectWithTag("maincanvas");
     actioncanvas.GetComponent<Canvas>().enabled = true;}
		
		Destroy(this.transform.parent.gameObject);
		board.killed ++;
	}
}
