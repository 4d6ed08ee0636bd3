using UnityEngine;

/// <summary>
/// Makes citizens and politicians wander: walks forward at speed units a second and turns to a
/// random heading every few seconds.
/// </summary>
public class Wander_Girl : MonoBehaviour {

	public float speed = 1.0f;
	float turntime;

	void Update () {
		transform.Translate (Vector3.forward * Time.deltaTime * speed);
		turntime += Time.deltaTime;
		if (turntime > 3.0f) {
			turntime = 0;
			transform.rotation = Quaternion.Euler (0, Random.Range (0.0f, 360.0f), 0);
		}
	}
}
