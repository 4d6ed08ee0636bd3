// Stand-in for Unity's MonoBehaviour: a script whose messages (Awake, Start, Update, FixedUpdate,
// OnCollisionEnter) the Engine finds by name, with coroutines and Invoke.
using System.Collections;

namespace UnityEngine {
	public class MonoBehaviour : Behaviour {
		internal bool started;

		public Coroutine StartCoroutine (string methodName) {
			return Engine.StartCoroutine (this, methodName, (IEnumerator)Engine.Call (this, methodName));
		}

		public Coroutine StartCoroutine (IEnumerator routine) {
			return Engine.StartCoroutine (this, null, routine);
		}

		/// <summary>Stops every coroutine of this script that was started under that name.</summary>
		public void StopCoroutine (string methodName) {
			Engine.StopCoroutine (this, methodName);
		}

		/// <summary>Calls the named method after time seconds of scaled time.</summary>
		public void Invoke (string methodName, float time) {
			Engine.Invoke (this, methodName, time);
		}

		public static void print (object message) {
			Debug.Log (message);
		}

		internal override Component CloneTo (GameObject target) {
			MonoBehaviour copy = (MonoBehaviour)base.CloneTo (target);
			copy.started = false;
			return copy;
		}
	}
}
