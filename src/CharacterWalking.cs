/*
 * Walks the character forward along its facing while Walk is true, playing its walk animation. On
 * Start it gathers the path group's transforms, except the character's own, into a list.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterWalking : MonoBehaviour {

	public float speed = 2.0f;
	public float distance; 
	private List<Transform> path;
	public Transform pathGroup;
	public bool Walk = true;

	private Vector3 MyLastPosition;
	private Vector3 MyStartPosition;
	private Quaternion MyStartRotation;
	private float ResetTime = 10.0f;
	private bool Reset = true;

	private bool death;
	
	void Start() {
		GetPath ();
	}
	
	void GetPath () { 
		// The result includes pathGroup itself as well as all its descendants.
		Transform[] pathTransforms = pathGroup.GetComponentsInChildren<Transform>();
		path = new List<Transform>();
		
		foreach (Transform T in pathTransforms) {
			
			
			if (T != transform) {
				
				path.Add (T);
				
			}
		}
	}
	
	void Update() {


		if (Walk == true) {
			transform.Translate (Vector3.forward * Time.deltaTime * speed);	
			GetComponent<Animation> ().CrossFade ("bagMan_walk");
		}

	}
}
