// Stand-in for Unity's Input: the device is played by the host, which sets axes, keys and touches.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Input {
		static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		static Touch[] touches = new Touch[0];

		public static float GetAxis (string axisName) {
			return axes.TryGetValue (axisName, out float value) ? value : 0;
		}

		public static bool GetKey (KeyCode key) {
			return keys.Contains (key);
		}

		public static int touchCount {
			get { return touches.Length; }
		}

		public static Touch GetTouch (int index) {
			return touches [index];
		}

		/// <summary>For the host: an axis such as "Mouse X".</summary>
		public static void SetAxis (string axisName, float value) {
			axes [axisName] = value;
		}

		/// <summary>For the host: a key held down or let go.</summary>
		public static void SetKey (KeyCode key, bool down) {
			if (down)
				keys.Add (key);
			else
				keys.Remove (key);
		}

		/// <summary>For the host: the fingers on the screen.</summary>
		public static void SetTouches (params Touch[] fingers) {
			touches = fingers;
		}

		internal static void Clear () {
			axes.Clear ();
			keys.Clear ();
			touches = new Touch[0];
		}
	}
}
