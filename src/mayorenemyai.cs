/*
 * Each frame this chases the object named "politic2(Clone)". On reaching it, it plays a punch,
 * spawns blood at the knife, kills the victim's animation and adds one innocent before switching
 * itself off.
 */
using UnityEngine;

public class mayorenemyai : MonoBehaviour {
	private Transform victim;
	public GameObject knife;
	public GameObject blood;
	public float speed = 0.3f;
	// Update is called once per frame
	void Update () {
		victim = GameObject.Find("politic2(Clone)").transform;
		float dis= Vector3.Distance(this.transform.position,victim.position);
		if (this.GetComponent<momentai>().speed == 3){
			this.enabled = false;
			return;
		}
		if(dis > 0.4f){
			this.transform.position = Vector3.MoveTowards(this.transform.position,victim.position,Time.deltaTime*speed);
			
		}
		else{
			this.GetComponent<Animation>().Play("punch");
			 Instantiate(blood,knife.transform.position,Quaternion.identity);
	    	  victim.transform.gameObject.GetComponent<Animation>().Play("death");
			  board.innocent ++;
			  this.enabled = false;
		}
		
		this.transform.LookAt(victim);
	}
}
