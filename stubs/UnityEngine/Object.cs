// Stand-in for Unity's UnityEngine.Object: a destroyed object equals null and converts to false.
using System.Collections.Generic;

#pragma warning disable 660, 661
namespace UnityEngine {
	public class Object {
		internal bool destroyed;

		public virtual string name { get; set; }

		static bool Alive (Object obj) {
			return !ReferenceEquals (obj, null) && !obj.destroyed;
		}

		public static implicit operator bool (Object obj) {
			return Alive (obj);
		}

		public static bool operator == (Object a, Object b) {
			if (!Alive (a) || !Alive (b))
				return !Alive (a) && !Alive (b);
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		/// <summary>Removes the object at the end of the frame.</summary>
		public static void Destroy (Object obj) {
			Engine.Destroy (obj, 0);
		}

		/// <summary>Removes the object t seconds of scaled time from now.</summary>
		public static void Destroy (Object obj, float t) {
			Engine.Destroy (obj, t);
		}

		[System.Obsolete ("use Object.Destroy instead.")]
		public static void DestroyObject (Object obj) {
			Engine.Destroy (obj, 0);
		}

		public static void DontDestroyOnLoad (Object target) {
			GameObject g = target as GameObject ?? (target as Component).gameObject;
			g.keepOnLoad = true;
		}

		/// <summary>
		/// Clones a GameObject, or the GameObject of a component and then returns the clone's
		/// matching component. The clone is named with "(Clone)" and joins the active scene.
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			GameObject copy = Engine.Clone (source, null);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.AddTree (copy);
			if (original is GameObject)
				return copy as T;
			return copy.components [source.components.IndexOf (original as Component)] as T;
		}
	}
}
