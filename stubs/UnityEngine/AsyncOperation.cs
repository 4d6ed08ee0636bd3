// Stand-in for Unity's AsyncOperation: a scene load held back until allowSceneActivation.
namespace UnityEngine {
	public class AsyncOperation : YieldInstruction {
		internal string sceneName;

		public bool allowSceneActivation { get; set; } = true;
	}
}
