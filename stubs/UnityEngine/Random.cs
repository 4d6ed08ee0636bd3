// Stand-in for Unity's Random.
using System;

namespace UnityEngine {
	public static class Random {
		static readonly System.Random source = new System.Random ();

		/// <summary>A point inside the circle of radius 1.</summary>
		public static Vector2 insideUnitCircle {
			get {
				float angle = Range (0f, 2 * MathF.PI);
				float radius = MathF.Sqrt (Range (0f, 1f));
				return new Vector2 (MathF.Cos (angle) * radius, MathF.Sin (angle) * radius);
			}
		}

		public static float Range (float min, float max) {
			return min + (float)source.NextDouble () * (max - min);
		}
	}
}
