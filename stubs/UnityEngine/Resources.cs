// Stand-in for Unity's Resources: each path gives one blank GameObject kept out of the scene, to
// which the host may add components to make a prefab.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Resources {
		static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject> ();

		public static Object Load (string path) {
			if (!loaded.TryGetValue (path, out GameObject prefab))
				loaded [path] = prefab = new GameObject (path, false);
			return prefab;
		}

		internal static void Clear () {
			loaded.Clear ();
		}
	}
}
