/*
 * A citizen hit by a player bullet stops wandering and moving and plays its death animation. Three
 * seconds later it is destroyed and counted in board.innocent.
 */
using UnityEngine;
using System.Collections;

public class citzen : MonoBehaviour
{

		void OnCollisionEnter (Collision col)
		{
				if (col.gameObject.tag == "playerbullet") {	
						GetComponent<Wander_Girl> ().enabled = false;
						GetComponent<CharacterController> ().enabled = false;
						GetComponent<Animation> ().Play ("death");
						StartCoroutine ("deathdelay");

				}
		}

		IEnumerator deathdelay ()
		{
				yield return new WaitForSeconds (3.0f);
				Destroy (gameObject);
				board.innocent += 1;
	
		}
}
