/*
 * The character dies when hit by a player bullet or an "enemybull" bullet. After 3 seconds it
 * destroys the first object tagged "enemy" and itself, then counts one innocent.
 */
using UnityEngine;
using System.Collections;

public class mrxdeath : MonoBehaviour {

	void OnCollisionEnter (Collision col) {
		if (col.gameObject.tag == "playerbullet") {
			this.GetComponent<CharacterController>().enabled = false;
			
		  this.GetComponent<Animation>().Play("death");
		  StartCoroutine ("deathdelay");
		}
		else if (col.gameObject.tag == "enemybull") {
			this.GetComponent<CharacterController>().enabled = false;
			
		  this.GetComponent<Animation>().Play("death");
		  StartCoroutine ("deathdelay");
		}
	}

	IEnumerator deathdelay () 
	{
		yield return new WaitForSeconds(3);
		GameObject enemy = GameObject.FindWithTag("enemy");
		Destroy (enemy);
		Destroy(this.gameObject);
		board.innocent ++;
	}
}
