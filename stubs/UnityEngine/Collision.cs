// Stand-in for Unity's Collision: the other object of a contact.
namespace UnityEngine {
	public class Collision {
		public GameObject gameObject { get; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		internal Collision (GameObject other) {
			gameObject = other;
		}
	}
}
