/*
 * Handles a player bullet hitting this collider. Citizens start animating and wandering, swapgun
 * reacts, a headshot label shows and the enemy plays its death animation. After 3 seconds the
 * board headshot and kill counters rise and the parent object is destroyed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class headshot : MonoBehaviour {
	public GameObject enemy;

	void OnCollisionEnter (Collision col) {
		Debug.LogError("这里是进入爆头的方法吗？");
		if (col.gameObject.tag == "playerbullet") {
		GameObject[] citizens = GameObject.FindGameObjectsWithTag("citizen");
		foreach (GameObject citizen in citizens) {
          citizen.GetComponent<Animation>().Play();
		  citizen.GetComponent<Wander_Girl>().enabled = true;}
		  
		  GameObject guncamera = GameObject.FindWithTag("MainCamera");
   		  if(guncamera){
			guncamera.GetComponent<swapgun>().collidePlay();}
		  
		  GameObject headshotshow = GameObject.FindWithTag("headshottxt"); 	  
		  headshotshow.GetComponent<Text>().text = "爆头！";
		  headshotshow.GetComponent<Text>().enabled = true; 		   		  
		  enemy.GetComponent<Animation>().Play("death");
		  StartCoroutine ("deathdelay");
		}
	}

	IEnumerator deathdelay () 
	{
		yield return new WaitForSeconds(3);
		
		board.headkilled ++;		
		board.killed ++;
		// Destroying the parent removes the object holding this script along with it.
		Destroy(this.transform.parent.gameObject);
	}


}
