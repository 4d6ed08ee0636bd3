// Stand-in for Unity's Scene.
namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name { get; }

		internal Scene (string name) {
			this.name = name;
		}
	}
}
