// Stand-in for Unity's RectTransform: a UI element's size; its rect has that size, centred.
namespace UnityEngine {
	public sealed class RectTransform : Component {
		public Vector2 sizeDelta;

		public Rect rect {
			get { return new Rect (-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); }
		}
	}
}
