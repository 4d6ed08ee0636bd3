/*
 * Halts the car once it is within 2 units of the object tagged "target" and spawns one "enemy3"
 * prefab one unit ahead on z. After a 3-second coroutine it gives control back to Car1 and
 * physics.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class handelcar : MonoBehaviour {
	private Transform target;
	bool reachTarget;
	bool instatiatebool;
	// Update is called once per frame

	void Update () {
		target = GameObject.FindWithTag("target").transform;
		float dis= Vector3.Distance(this.transform.position,target.position);
		if (dis< 2 && reachTarget== false){
		 this.GetComponent<Car1>().enabled = false;
		 this.GetComponent<Car1>().speed = 0;
	   	 this.GetComponent<Rigidbody>().isKinematic = true;
	   	 StartCoroutine ("waitdely");
	   	 // The flag keeps the spawn to one, since this branch repeats every frame until the wait
	   	 // ends.
	   	 if (instatiatebool==false){
			 Instantiate(Resources.Load("enemy3"),new Vector3(transform.position.x,transform.position.y,transform.position.z+1),Quaternion.Euler(0,90,0)); //根据资源路径加载实例化的物体,记得转成Object类型！！
			 instatiatebool =true;
	   	 }
		}
	   	
		if (reachTarget==true){
			this.GetComponent<Car1>().enabled = true;
	   	    this.GetComponent<Rigidbody>().isKinematic = false;
		}
		  	
	}

	/// <summary>
	/// Setting reachTarget also keeps the stop branch in Update from running again.
	/// </summary>
	IEnumerator waitdely () {
		yield return new WaitForSeconds(3);
		reachTarget = true;

	}
}
