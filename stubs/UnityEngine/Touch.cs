// Stand-in for Unity's Touch: one finger, set by the host. Its position is in screen pixels from
// the bottom-left corner.
namespace UnityEngine {
	public struct Touch {
		public TouchPhase phase { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
	}
}
