// Stand-in for Unity's Rigidbody: moved by its velocity on each physics step; the other members
// hold their values, with no dynamics.
namespace UnityEngine {
	public sealed class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 centerOfMass;
		public bool freezeRotation;
		public bool isKinematic;
		internal Vector3 addedForce;

		public void AddForce (Vector3 force) {
			addedForce += force;
		}
	}
}
