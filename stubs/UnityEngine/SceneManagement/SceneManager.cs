// Stand-in for Unity's SceneManager.
namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		/// <summary>Switches the active scene at the end of the frame.</summary>
		public static void LoadScene (string sceneName) {
			Engine.pendingScene = sceneName;
		}

		public static Scene GetActiveScene () {
			return new Scene (Engine.activeScene);
		}
	}
}
