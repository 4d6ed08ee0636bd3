using UnityEngine;
using System.Collections;

/// <summary>
/// Same reaction as enemydeath, but the animated body is frnd and the object removed is frnd's
/// parent.
/// </summary>
public class friends : MonoBehaviour
{
		public GameObject frnd;
		bool counted;
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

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
						frnd.GetComponent<Animation> ().Play ("death");
						var effect = GameObject.FindWithTag ("MainCamera");
						if (effect) {
								effect.GetComponent<swapgun> ().collidePlay ();
						}
						StartCoroutine ("deathdelay");
				}
	
		}

		IEnumerator deathdelay ()
		{
				// The kill is counted at once, before the wait, unlike enemydeath, and only for the
				// first hit.
				if (!counted) {
						counted = true;
						board.killed += 1;
				}
				yield return new WaitForSeconds (3.0f);
				// frnd must have a parent. Its whole parent hierarchy is destroyed, frnd included.
				Destroy (frnd.transform.parent.gameObject);
				StopCoroutine ("deathdelay");
		}
}
