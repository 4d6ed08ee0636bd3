/*
 * Makes a walking character drop its bag near the object tagged politician. Within 2 units it
 * stops, unparents the bag and pauses for one second. After ten more seconds of walking it spawns
 * an explosion, destroys the bag and itself, and adds one to board.innocent.
 */
using UnityEngine;
using System.Collections;

public class bagdrop : MonoBehaviour
{
 Transform target;
 public GameObject bag;
 Vector3 bagpos;
 float dist;
 bool reach;
 
 // Use this for initialization
 void Start () 
 {
  GetComponent<Animation>().Play("walk");
 }
 
 // Update is called once per frame
 void Update () 
 {
  
  
  target=GameObject.FindWithTag("politician").transform;
 
   
  dist= Vector3.Distance(transform.position, target.position);
  
  if(dist<2f && reach==false )
  {
  GetComponent<Animation>().Stop();
  GetComponent<Animation>().Play ("idle");
  GetComponent<momentai>().enabled=false;
  
  // Unparenting leaves the bag where it is while the character walks away.
  bag.transform.parent=null;
  StartCoroutine("delaywait");
  // reach stops the drop from firing again while the character is still in range.
  reach=true;
  }
 }
//END UPDATE===========================================================================
 IEnumerator delaywait()
 {
   yield return new WaitForSeconds(1);
   GetComponent<Animation>().Play("walk");
   GetComponent<momentai>().enabled=true; 
 
   
   yield return new WaitForSeconds(10);
   Instantiate( Resources.Load("Explosion Rocket"), transform.position ,Quaternion.identity);
   Destroy( bag );
   Destroy(gameObject);
   board.innocent +=1;
 }
//END ENUMERATOR=======================================================================
}
