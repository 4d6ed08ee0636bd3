/*
 * A bullet that is removed five seconds after it starts updating, or on any collision; hitting an
 * "enemy" also destroys that enemy and counts it in board.killed.
 */
using UnityEngine;

public class destroybull : MonoBehaviour
{

		public destroybull ()//构造函数 自动启动
		{
				
		}
	
		void Update ()
		{
				Destroy (gameObject, 5.0f);
		}

		void OnCollisionEnter (Collision col)
		{
				if (col.gameObject.tag == "enemy") {
						Destroy (col.gameObject);
						board.killed++;
						Destroy (gameObject);
				} else if (col.gameObject) {
						Destroy (gameObject);
				}
		}
}
