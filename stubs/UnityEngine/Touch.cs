// Stand-in for Unity's Touch: one finger, set by the host.
namespace UnityEngine {
	public struct Touch {
		public TouchPhase phase { get; set; }
		public Vector2 deltaPosition { get; set; }
	}
}
