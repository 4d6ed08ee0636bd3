using UnityEngine;
using System.Collections;

/// <summary>
/// Walks the object between its start point and a point 2 units further on x and z, taking 3 s per
/// leg and facing where it is heading.
/// </summary>
public class clampvalue : MonoBehaviour
{

		Vector3 pointB, pointA;
		bool frozen;
		// Use this for initialization
		IEnumerator Start ()
		{
				pointA = transform.position;
				pointB = new Vector3 (transform.position.x + 2, transform.position.y, transform.position.z + 2);
				while (true) {
						yield return StartCoroutine (MoveObject (transform, pointA, pointB, 3.0f));
						yield return StartCoroutine (MoveObject (transform, pointB, pointA, 3.0f));
				}
		}

		IEnumerator MoveObject (Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
		{
				float i = 0.0f;
				// With time 3, i gains deltaTime/3 each frame and reaches 1 after about 3 s. Lerp
				// clamps any overshoot past 1, so each leg ends exactly on endPos.
				float rate = 1.0f / time;
				while (i < 1.0f) {
						// While frozen is set, i stops growing and the loop keeps yielding, so the
						// walk freezes mid-leg.
						if (!frozen) {
								i += Time.deltaTime * rate;
								thisTransform.position = Vector3.Lerp (startPos, endPos, i);
								transform.LookAt (endPos);
						}
						yield return null;
				}
		}

		/// <summary>
		/// Freezes the walk. Nothing shown here clears frozen again.
		/// </summary>
		public void Onfalsecompo ()
		{
				frozen = true;
		}
}
