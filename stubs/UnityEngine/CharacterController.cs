// Stand-in for Unity's CharacterController: a Collider sphere.
namespace UnityEngine {
	public class CharacterController : Collider {
	}
}
