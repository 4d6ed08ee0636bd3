// Stand-in for Unity's Event: the current GUI event, whose mouse position the host sets.
namespace UnityEngine {
	public class Event {
		public static Event current { get; } = new Event ();

		public Vector2 mousePosition { get; set; }
	}
}
