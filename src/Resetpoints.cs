/*
 * Draws an editor gizmo for a waypoint path: lines join this object's children in hierarchy order.
 */
using UnityEngine;
using System.Collections.Generic ;

public class Resetpoints : MonoBehaviour
{
 List<Transform> path=new List<Transform>();
 Color rayColor=Color.white;
void OnDrawGizmos()
  {
  Gizmos.color=rayColor;
  Transform[] AINodes= GetComponentsInChildren<Transform>();
   
  
 path   = new List<Transform>();
 for(int i=0;i<AINodes.Length;i++)
 {
     // GetComponentsInChildren also returns this transform, so it is skipped here.
     if(AINodes[i]!=transform)
 path.Add(AINodes[i]);
 }
 
 
  
 for(int i=0;i<path.Count;i++)
 {
  	Vector3 position=path[i].position;
  	
  	 // The first node has no previous node, so it gets neither a line nor a sphere.
  	 if(i>0)
  	 {
  	 	Vector3 prev= path[i-1].position;
  	 	Gizmos.DrawLine(prev,position);
  	 	Gizmos.DrawWireSphere(position,0.1f);
  	 }
  	 
  }
  
  
  
  }
}
