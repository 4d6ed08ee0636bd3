/*
 * Headshot version of the hit: a player bullet sets citizens wandering, shows the headshot text
 * label and plays enemy's death animation. Three seconds later the view returns from camera2 to
 * the main camera and canvas. board.headkilled and board.killed are both incremented, and the
 * parent of this object is destroyed rather than the object itself.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class terracehead : MonoBehaviour {
	public GameObject enemy;
	void OnCollisionEnter(Collision col) {
		if (col.gameObject.tag == "playerbullet") {
			GameObject[] citizens=GameObject.FindGameObjectsWithTag("citizen");
			foreach(GameObject citizen in citizens){
				citizen.GetComponent<Animation>().Play();
				citizen.GetComponent<Wander_Girl>().enabled=true;
			}
			GameObject obj = GameObject.FindWithTag("headshottxt");       
			obj.GetComponent<Text>().text="爆头！";
			obj.GetComponent<Text>().enabled=true;
			enemy.GetComponent<Animation>().Play("death");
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
		board.headkilled++;
		board.killed++;
		Destroy(transform.parent.gameObject);
	}
}
