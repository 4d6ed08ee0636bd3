// Stand-in for Unity's Event: the current GUI event, which exists only inside OnGUI. The stand-in
// runs no OnGUI, so it is always null.
namespace UnityEngine {
	public class Event {
		public static Event current { get { return null; } }
	}
}
