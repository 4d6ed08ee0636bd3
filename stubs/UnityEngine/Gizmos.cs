// Stand-in for Unity's Gizmos: draws nothing, keeps what was drawn for the host to read.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Gizmos {
		public static Color color;

		/// <summary>For the host: the lines drawn, in order.</summary>
		public static readonly List<(Vector3 from, Vector3 to)> lines = new List<(Vector3, Vector3)> ();

		/// <summary>For the host: the wire spheres drawn, in order.</summary>
		public static readonly List<(Vector3 center, float radius)> wireSpheres = new List<(Vector3, float)> ();

		public static void DrawLine (Vector3 from, Vector3 to) {
			lines.Add ((from, to));
		}

		public static void DrawWireSphere (Vector3 center, float radius) {
			wireSpheres.Add ((center, radius));
		}

		internal static void Clear () {
			lines.Clear ();
			wireSpheres.Clear ();
		}
	}
}
