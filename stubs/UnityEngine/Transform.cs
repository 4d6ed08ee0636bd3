// Stand-in for Unity's Transform: position and rotation in the parent's space (no scale).
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Unlike Unity, this class has no SetParent, right, up or TransformPoint, and its forward can
	/// only be read.
	/// </summary>
	public class Transform : Component {
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		/// <summary>Setting the parent keeps the world position and rotation, as in Unity.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				Attach (value);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		internal void Attach (Transform newParent) {
			parentTransform = newParent;
			if (newParent != null)
				newParent.children.Add (this);
		}

		public Vector3 localPosition {
			get { return localPos; }
			set { localPos = value; }
		}

		public Quaternion localRotation {
			get { return localRot; }
			set { localRot = value; }
		}

		public Vector3 localEulerAngles {
			get { return localRot.eulerAngles; }
			set { localRot = Quaternion.Euler (value); }
		}

		public Vector3 position {
			get { return parentTransform == null ? localPos : parentTransform.position + parentTransform.rotation * localPos; }
			set { localPos = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate (Vector3 translation) {
			position += rotation * translation;
		}

		/// <summary>Turns about the object's own axes, in degrees.</summary>
		public void Rotate (float xAngle, float yAngle, float zAngle) {
			localRot = localRot * Quaternion.Euler (xAngle, yAngle, zAngle);
		}

		public void LookAt (Transform target) {
			LookAt (target.position);
		}

		public void LookAt (Vector3 worldPosition) {
			Vector3 direction = worldPosition - position;
			if (direction != Vector3.zero)
				rotation = Quaternion.LookRotation (direction);
		}

		public Vector3 TransformDirection (Vector3 direction) {
			return rotation * direction;
		}

		public Vector3 TransformDirection (float x, float y, float z) {
			return TransformDirection (new Vector3 (x, y, z));
		}

		public Vector3 InverseTransformPoint (Vector3 point) {
			return Quaternion.Inverse (rotation) * (point - position);
		}

		/// <summary>Whether this is other or lies below it.</summary>
		internal bool IsPartOf (Transform other) {
			for (Transform t = this; t != null; t = t.parentTransform)
				if (ReferenceEquals (t, other))
					return true;
			return false;
		}
	}
}
