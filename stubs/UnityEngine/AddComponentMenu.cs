// Stand-in for Unity's AddComponentMenu attribute: an editor menu entry, unused here.
namespace UnityEngine {
	public sealed class AddComponentMenu : System.Attribute {
		public AddComponentMenu (string menuName) {
		}
	}
}
