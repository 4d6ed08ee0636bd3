// Stand-in for Unity's MeshCollider: a Collider sphere.
namespace UnityEngine {
	public class MeshCollider : Collider {
	}
}
