/*
 * An enemy hit by a player bullet restarts every citizen's animation and Wander_Girl script, plays
 * its own death animation and calls the main camera's swapgun collidePlay. After three seconds it
 * adds one to board.killed and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class enemydeath : MonoBehaviour
{

		void OnCollisionEnter (Collision col)
		{
				if (col.gameObject.tag == "playerbullet") {	

						GameObject[] Citizen = GameObject.FindGameObjectsWithTag ("citizen");
	
						foreach (GameObject item in Citizen) {
								if (item) {
										item.GetComponent<Animation> ().Play ();
										item.GetComponent<Wander_Girl> ().enabled = true;
								}
						}

						GetComponent<Animation> ().Play ("death");
						var effect = GameObject.FindWithTag ("MainCamera");
						if (effect) {
								effect.GetComponent<swapgun> ().collidePlay ();
				 		}
						StartCoroutine ("deathdelay");
				}
	
		}
	
		IEnumerator deathdelay ()
		{
				yield return new WaitForSeconds (3.0f);
				board.killed += 1;
				Destroy (gameObject);
		}
}
