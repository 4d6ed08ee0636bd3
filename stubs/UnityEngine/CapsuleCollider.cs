// Stand-in for Unity's CapsuleCollider: a Collider sphere.
namespace UnityEngine {
	public class CapsuleCollider : Collider {
	}
}
