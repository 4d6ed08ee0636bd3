// Stand-in for Unity's Collider: a sphere of radius (0.5 unless set) around its object.
namespace UnityEngine {
	public class Collider : Component {
		public bool enabled = true;
		public float radius = 0.5f;
	}
}
