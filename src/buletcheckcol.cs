/*
 * On hitting a surface tagged dust, metal, wood, stone or Untagged, sets every politician-tagged
 * object that has Wander_Girl running at speed 3, then switches views.
 */
using UnityEngine;

public class buletcheckcol : MonoBehaviour {


void OnCollisionEnter(Collision col) {
if(col.transform.tag=="dust" || col.transform.tag=="metal" || col.transform.tag=="wood"|| col.transform.tag=="Untagged" || col.transform.tag=="stone"){
		GameObject[] politicians;
		GameObject maincanvas=GameObject.FindWithTag("maincanvas");
		GameObject maincamera=GameObject.FindWithTag("MainCamera");
		GameObject camera2=GameObject.FindWithTag("camera2");
		politicians=GameObject.FindGameObjectsWithTag("politician");
		foreach(GameObject politician in politicians){
			if(politician.GetComponent<Wander_Girl>()){ 
				politician.GetComponent<Wander_Girl>().enabled=true;
				politician.GetComponent<Animation>().Play("run");
				politician.GetComponent<Wander_Girl>().speed=3;
			}
		}
		// Only when the canvas is hidden are the canvas and main camera enabled and camera2
		// disabled, so later hits leave the view unchanged.
		if(maincanvas.GetComponent<Canvas>().enabled==false){
			maincanvas.GetComponent<Canvas>().enabled=true;
			maincamera.GetComponent<Camera>().enabled=true;
			camera2.GetComponent<Camera>().enabled=false;
		}
	}
}
}
