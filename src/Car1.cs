/*
 * Drives a wheel-collider vehicle around a loop of waypoints taken from the children of pathGroup.
 * While IsRunnable is true, each frame GetSteer turns the front wheels toward the current node and
 * sets a speed limit, then RunJeep drives or brakes the rear wheels against that limit. A
 * coroutine started in Start checks every ResetTime seconds whether the car has moved on the
 * ground plane, and if it has not, ResetMe puts it back at its starting pose. Start records that
 * pose and builds the path before the first Update, which GetSteer needs because it indexes path
 * directly.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Collections;
 
public class Car1 : MonoBehaviour
{
 
	 
	public float speed;
	 
	private float currentSpeed1;
	 
	private float currentSpeed;
	public Vector3 centerofMass1;
	public Rigidbody MyCarRB;
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider RearLeftWheel;
	public WheelCollider RearRightWheel;
  private float maxTroque=15;
  private float topSpeed=10;
  private float decellarationSpeed = 20;
  private float maxsteer=50;
  List<Transform> path=new List<Transform>();
  public Transform pathGroup;
  int curentObj;
  public bool IsRunnable;
  private float ResetTime=10;
  public bool IsAccelator;
  public bool IsBreak;
  public float UserSteer;
  private Vector3 MyOldPosition;
  private Quaternion MyOldRotation;
  private Vector3 MyLastPosition;
  private bool CarInAir;
	
	void Start () { 
		MyOldPosition=  transform.position;
		MyOldRotation=  transform.rotation;
    MyCarRB.centerOfMass = centerofMass1; 
    GetPath(); 
    IsRunnable=true;
    IsBreak=false;
    MyLastPosition= this.transform.position;
	 StartCoroutine("AccidentCheck");
		
	}
	
	void Update(){
		
   if(IsRunnable==true){
    // GetSteer runs after these assignments and always overwrites topSpeed with 4 or 10, so
    // RunJeep never sees 25.
    topSpeed=25;
    maxTroque=150;
    decellarationSpeed=20;
     GetSteer();
     RunJeep();
   }
		
	}
 
  void GetPath()
  {
    Transform[] AINodes= pathGroup.GetComponentsInChildren<Transform>();
    path   = new List<Transform>();
     for(int i=0;i<AINodes.Length;i++)
     {
        if(AINodes[i]!=pathGroup)
     path.Add(AINodes[i]);
     }
  
  }


   void GetSteer()
   {
      
      Vector3 RelativeVector= transform.InverseTransformPoint(new Vector3(path[curentObj].position.x,transform.position.y,path[curentObj].position.z));
      // Dividing x by the magnitude gives the sine of the angle to the node: for a node 1 right
      // and 1 ahead, steer is 50 × 0.707 ≈ 35 degrees.
      float steer =maxsteer*(RelativeVector.x /RelativeVector.magnitude);
      FrontLeftWheel.steerAngle=steer;
      FrontRightWheel.steerAngle=steer;
      if(RelativeVector.magnitude<=0.5f)
      {
      	 
      	curentObj++;
      }
   
    if(curentObj>=path.Count) {curentObj=0;}
     
   if(RelativeVector.magnitude<=5f){topSpeed=4;}else{topSpeed=10;}
   
   }
  
   void RunJeep()
   {
   	// Velocity in m/s times 3.6 gives km/h: at 3 m/s this reads 10.8, which is above a limit of
   	// 10, so the car brakes.
   	speed= GetComponent<Rigidbody>().velocity.magnitude*3.6f;
   	if(speed<=topSpeed)
    {
     RearLeftWheel.motorTorque=maxTroque;
     RearRightWheel.motorTorque=maxTroque;
     RearLeftWheel.brakeTorque=0;
     RearRightWheel.brakeTorque=0;
    }else
    {
     RearLeftWheel.motorTorque=-1f;
     RearRightWheel.motorTorque=-1f;
     RearLeftWheel.brakeTorque=decellarationSpeed;
     RearRightWheel.brakeTorque=decellarationSpeed;
    }
   }
   
   
   public void ResetMe()
   {
     transform.position= MyOldPosition;
     transform.rotation= MyOldRotation;
     curentObj=0;
     IsRunnable=true;

   } 
   
   
   
	
	IEnumerator AccidentCheck()
	{
		while(true)
		{
		 yield return new WaitForSeconds(ResetTime);
		 // Positions are compared after rounding to two decimals, so 3.456 and 3.459 both become
		 // 3.46 and count as not having moved.
		 double xone=  Math.Round(transform.position.x,2); 
		 double zone=  Math.Round(transform.position.z,2); 
		 double xtwo = Math.Round(MyLastPosition.x,2); 
		 double ztwo= Math.Round(MyLastPosition.z,2);
		 
		   if(xtwo==xone && ztwo==zone)
		   {
		   	ResetMe();
		   }
		 MyLastPosition= transform.position;
		}
		 
	}
	
}
