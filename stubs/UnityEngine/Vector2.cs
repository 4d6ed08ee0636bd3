// Stand-in for Unity's Vector2.
namespace UnityEngine {
	/// <summary>
	/// Unlike Unity's Vector2, it has no operators; values compare only through Equals, exactly.
	/// </summary>
	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public override bool Equals (object other) {
			return other is Vector2 v && x == v.x && y == v.y;
		}

		public override int GetHashCode () {
			return x.GetHashCode () ^ (y.GetHashCode () << 2);
		}

		public override string ToString () {
			return "(" + x.ToString ("F2") + ", " + y.ToString ("F2") + ")";
		}
	}
}
