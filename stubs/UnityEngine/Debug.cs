// Stand-in for Unity's Debug: logs go to the console, rays and lines are not drawn.
using System;

namespace UnityEngine {
	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}

		public static void LogError (object message) {
			Console.WriteLine (message);
		}

		public static void DrawRay (Vector3 start, Vector3 dir, Color color) {
		}

		public static void DrawLine (Vector3 start, Vector3 end, Color color) {
		}
	}
}
