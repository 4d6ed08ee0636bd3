/*
 * Kills the hostage either when a player bullet hits it or after 60 seconds. Both paths end in
 * deathdelay, which destroys the parent after 3 seconds and counts one innocent on board.
 */
using UnityEngine;
using System.Collections;

public class hostage : MonoBehaviour {
	public GameObject hostplayer;
	// Use this for initialization
	void Start () 
	{
		StartCoroutine ("delaystart");
	}


	void OnCollisionEnter (Collision col) {
		if (col.gameObject.tag == "playerbullet") {
			this.GetComponent<MeshCollider>().enabled = false;
			hostplayer.GetComponent<Animation>().Play("death");
		  StartCoroutine ("deathdelay");
		}
	}

	IEnumerator deathdelay () 
	{
		yield return new WaitForSeconds(3);
		Destroy(this.transform.parent.gameObject);
		board.innocent ++;
	}

	IEnumerator delaystart () 
	{
		yield return new WaitForSeconds(60);
		StartCoroutine ("deathdelay");
		StopCoroutine ("delaystart");
	}
}
