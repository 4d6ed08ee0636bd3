using UnityEngine;
using System.Collections;

public class agentai : MonoBehaviour 
{

 Transform madguy;
 public Vector3 movement= Vector3.forward;
 // No madguy seen yet counts as out of reach.
 float dist=float.MaxValue;
 public float speed=0.3f;
 public GameObject childmesh;
 
 // Update is called once per frame
 void Update () 
 {
 
  GameObject madguyObject= GameObject.FindWithTag("madguy");
  madguy= madguyObject!=null ? madguyObject.transform : null;
  
  if(madguy)
  {
    dist= Vector3.Distance(transform.position, madguy.position);
  }
  
  
  // Walks along local forward at speed units per second.
  transform.Translate(movement * Time.deltaTime * speed);  
  
  
  
  // Within 4 units of a madguy, stand idle, start agent's 40-second death timer and disable this
  // script.
  if(dist<4f )
  {
    childmesh.GetComponent<agent>().dethastart=true;
    GetComponent<Animation>().Play("idle");
    GetComponent<agentai>().enabled=false;
   }  
  
 } 

//END update function================================================================
  IEnumerator distrun()
  {
   yield return new WaitForSeconds(0);  
  
  
  }
//END ENUMEERATOR==================================================================
}
