/*
 * Handles the death of a character's hit mesh. A hit from an object tagged playerbullet or
 * enemybull plays the host's death animation, and deathdelay then destroys every madguy parent and
 * this object's parent three seconds later, adding one to board.innocent. Setting dethastart
 * triggers the same removal after a 40 second delay.
 */
using UnityEngine;
using System.Collections;

public class agent : MonoBehaviour 
{

 public bool dethastart;
 public GameObject hostplayer;
 
 void Update () 
 {
  if (dethastart==true)
  {
     StartCoroutine("delaystart");
     // Clearing the flag right away stops Update from starting another delaystart on each later
     // frame.
     dethastart=false;
   } 
 
 }

//END update function  func============================================     

 void OnCollisionEnter (Collision col)
 {

  if(col.gameObject.tag=="playerbullet")
  {
     // Turning the collider off keeps later hits from starting more deathdelay runs.
     GetComponent<MeshCollider>().enabled=false;
     hostplayer.GetComponent<Animation>().Play ("death");
     StartCoroutine("deathdelay");
   } 


  if(col.gameObject.tag=="enemybull")
  {
     GetComponent<MeshCollider>().enabled=false;
     hostplayer.GetComponent<Animation>().Play ("death");
     StartCoroutine("deathdelay");
   } 



 }

//END BULLET FUNC========================================================        

 IEnumerator deathdelay()
 {
   yield return new WaitForSeconds(3);  
   
   GameObject[] Madguys;
   Madguys= GameObject.FindGameObjectsWithTag("madguy");
   foreach (GameObject guys in Madguys )
   { 
     Destroy (guys.transform.parent.gameObject); 
    }
  
   
   
      
   Destroy (transform.parent.gameObject); 
   board.innocent +=1;
   
   

 }

//END ENUMERATOR FUNC=============================================== 


  IEnumerator delaystart()
 {
   yield return new WaitForSeconds(40);  
  
   StartCoroutine("deathdelay");
   StopCoroutine("delaystart");
 

 }


}
