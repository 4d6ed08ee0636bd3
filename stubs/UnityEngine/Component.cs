// Stand-in for Unity's Component: a part attached to a GameObject.
namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public T[] GetComponentsInChildren<T> () {
			return gameObject.GetComponentsInChildren<T> ();
		}

		/// <summary>A copy with the same field values, attached to target.</summary>
		internal virtual Component CloneTo (GameObject target) {
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = target;
			return copy;
		}
	}
}
