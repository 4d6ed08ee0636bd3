// Stand-in for Unity's WheelCollider: a Collider sphere whose wheel settings hold their values.
namespace UnityEngine {
	public class WheelCollider : Collider {
		public float steerAngle;
		public float motorTorque;
		public float brakeTorque;
	}
}
