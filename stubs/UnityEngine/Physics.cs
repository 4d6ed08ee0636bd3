// Stand-in for Unity's Physics, with no physics engine: each enabled collider is a sphere around
// its object, and each step moves the bodies by their velocity.
namespace UnityEngine {
	public static class Physics {
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);

		/// <summary>The nearest collider sphere on the ray within maxDistance; a sphere around the origin is passed over.</summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit ();
			Collider nearest = Nearest (origin, direction.normalized, maxDistance, null, out float distance);
			hitInfo.collider = nearest;
			return nearest != null;
		}

		/// <summary>
		/// Moves every non-kinematic body by its velocity. A body whose move enters another object's
		/// collider stops there, and both objects get OnCollisionEnter.
		/// </summary>
		internal static void Step (float dt) {
			foreach (Rigidbody body in Engine.All<Rigidbody> ()) {
				Vector3 move = body.velocity * dt;
				float length = move.magnitude;
				if (body.isKinematic || length == 0)
					continue;
				Vector3 from = body.transform.position;
				Collider hit = Nearest (from, move / length, length, body.transform, out float distance);
				if (hit == null) {
					body.transform.position = from + move;
					continue;
				}
				body.transform.position = from + move / length * distance;
				body.velocity = Vector3.zero;
				Engine.SendCollision (hit.gameObject, body.gameObject);
				Engine.SendCollision (body.gameObject, hit.gameObject);
			}
		}

		static Collider Nearest (Vector3 origin, Vector3 direction, float maxDistance, Transform ignored, out float distance) {
			Collider nearest = null;
			distance = maxDistance;
			foreach (Collider collider in Engine.All<Collider> ()) {
				if (!collider.enabled || ignored != null && collider.transform.IsPartOf (ignored))
					continue;
				Vector3 offset = origin - collider.transform.position;
				float outside = offset.sqrMagnitude - collider.radius * collider.radius;
				float half = Vector3.Dot (offset, direction);
				float discriminant = half * half - outside;
				if (outside <= 0 || discriminant < 0)
					continue;
				float entry = -half - System.MathF.Sqrt (discriminant);
				if (entry >= 0 && entry <= distance) {
					nearest = collider;
					distance = entry;
				}
			}
			return nearest;
		}
	}
}
