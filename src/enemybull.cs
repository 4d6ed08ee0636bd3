/*
 * Destroys any object tagged "citizen" that this object collides with.
 */
using UnityEngine;
public class enemybull : MonoBehaviour {
	public enemybull () {//构造函数 自动启动
 
	}
	
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "citizen"){
			Destroy(col.gameObject);
		}
	}
}
