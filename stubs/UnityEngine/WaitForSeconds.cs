// Stand-in for Unity's WaitForSeconds: holds a coroutine for seconds of scaled time.
namespace UnityEngine {
	public sealed class WaitForSeconds : YieldInstruction {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}
