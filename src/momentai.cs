/*
 * Moves the object along a local direction each frame. Once it is far enough from its start point,
 * it adds one to board.innocent2 and disables itself. The distance limit depends on the saved
 * "Level" value, and on unlisted levels the object keeps moving.
 */
using UnityEngine;

public class momentai : MonoBehaviour {
	public float speed = 0.3f;
	public Vector3 movement =  Vector3.forward;
	Vector3 starttrans;
	
	void Start () 
	{
		starttrans = this.transform.position;
	}

	// Update is called once per frame
	void Update () {
		// Distance is measured before this frame's move, so the limit is caught one frame late.
		// For example, on level 5 a step past 16 units triggers on the following frame.
		float dis= Vector3.Distance(starttrans,this.transform.position);
		// Translate uses local space by default, so movement follows the object's rotation.
		this.transform.Translate(movement* Time.deltaTime * speed);
		if(PlayerPrefs.GetInt ("Level") == 1||PlayerPrefs.GetInt ("Level") == 2||PlayerPrefs.GetInt ("Level") == 9||PlayerPrefs.GetInt ("Level") == 12||PlayerPrefs.GetInt ("Level") == 16 )
			{if (dis > 18){
			board.innocent2 ++;
			this.enabled = false;}
			}
		else if (PlayerPrefs.GetInt ("Level") == 3||PlayerPrefs.GetInt ("Level") == 6)		
			{if (dis > 59){
			board.innocent2 ++;
			this.enabled = false;}
			}		
		else if (PlayerPrefs.GetInt ("Level") == 5)		
			{if (dis > 16){
			board.innocent2 ++;
			this.enabled = false;}
			}		
		else if (PlayerPrefs.GetInt ("Level") == 7||PlayerPrefs.GetInt ("Level") == 11||PlayerPrefs.GetInt ("Level") == 14)		
			{if (dis > 61){
			board.innocent2 ++;
			this.enabled = false;}
			}		
		else if (PlayerPrefs.GetInt ("Level") == 8)		
			{if (dis > 35){
			board.innocent2 ++;
			this.enabled = false;}
			}	
		else if (PlayerPrefs.GetInt ("Level") == 10)		
			{if (dis > 40){
			board.innocent2 ++;
			this.enabled = false;}
			}			
		else if (PlayerPrefs.GetInt ("Level") == 20)		
			{if (dis > 40){
			board.innocent2 ++;
			this.enabled = false;}
			}					
	}
}
