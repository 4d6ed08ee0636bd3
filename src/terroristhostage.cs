/*
 * Ends the hostage: a player or enemy bullet disables the mesh collider and plays hostplayer's
 * death animation, and Start schedules the same end after 60 seconds regardless. deathdelay waits
 * three seconds, destroys the parent of every madguy object and this object's parent, then
 * increments board.innocent.
 */
using UnityEngine;
using System.Collections;

public class terroristhostage : MonoBehaviour {
	public GameObject hostplayer;
	void Start()
	{
		StartCoroutine("delaystart");
	}
	void OnCollisionEnter(Collision col) {
		if (col.gameObject.tag == "playerbullet") {
			GetComponent<MeshCollider>().enabled=false;
			hostplayer.GetComponent<Animation>().Play("death");
			StartCoroutine("deathdelay");
		}
		if (col.gameObject.tag == "enemybull") {
			GetComponent<MeshCollider>().enabled=false;
			hostplayer.GetComponent<Animation>().Play("death");
			StartCoroutine("deathdelay");
		}
	}
	IEnumerator delaystart()
	{
		yield return new WaitForSeconds (60f);
		StartCoroutine("deathdelay");
		StopCoroutine("delaystart");
	}
	IEnumerator deathdelay()
	{
		yield return new WaitForSeconds (3f);
		GameObject[] madguys=GameObject.FindGameObjectsWithTag("madguy");
		for(int i= 0; i < madguys.Length; i ++){
			GameObject madguy = madguys[i] ;
				Destroy(madguy.transform.parent.gameObject);
		}

		Destroy(transform.parent.gameObject);
		board.innocent++;
	}
}
