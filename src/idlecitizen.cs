/*
 * When a player bullet hits a citizen, wandering and movement stop and the death animation plays.
 * After 3 seconds the citizen is destroyed and counted as innocent.
 */
using UnityEngine;
using System.Collections;

public class idlecitizen : MonoBehaviour {

	void OnCollisionEnter (Collision col) {
		if (col.gameObject.tag == "playerbullet") {
			this.GetComponent<Wander_Girl>().enabled = false;
			this.GetComponent<CharacterController>().enabled = false;
			
		  this.GetComponent<Animation>().Play("death");
		  StartCoroutine ("deathdelay");
		}
	}

	IEnumerator deathdelay () 
	{
		yield return new WaitForSeconds(3);
		Destroy(this.gameObject);
		board.innocent ++;
	}
}
