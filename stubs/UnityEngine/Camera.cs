// Stand-in for Unity's Camera: renders nothing, holds its state.
namespace UnityEngine {
	public class Camera : Behaviour {
		public float fieldOfView = 60;
	}
}
