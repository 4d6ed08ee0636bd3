// Stand-in for Unity's Application: scene loading. There are no scene files: the new scene starts
// empty and the host builds what it holds.
namespace UnityEngine {
	public static class Application {
		/// <summary>Switches the active scene at the end of the frame.</summary>
		[System.Obsolete ("Use SceneManager.LoadScene")]
		public static void LoadLevel (string name) {
			Engine.pendingScene = name;
		}

		/// <summary>Switches at the end of a frame in which allowSceneActivation is true.</summary>
		[System.Obsolete ("Use SceneManager.LoadSceneAsync")]
		public static AsyncOperation LoadLevelAsync (string levelName) {
			Engine.pendingLoad = new AsyncOperation { sceneName = levelName };
			return Engine.pendingLoad;
		}
	}
}
