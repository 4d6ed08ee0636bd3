// Stand-in for Unity's Animation: animates nothing, knows which clip plays.
namespace UnityEngine {
	public class Animation : Behaviour {
		string playing;

		public bool isPlaying { get; private set; }

		/// <summary>Plays the default clip.</summary>
		public bool Play () {
			isPlaying = true;
			playing = null;
			return true;
		}

		public bool Play (string animation) {
			isPlaying = true;
			playing = animation;
			return true;
		}

		public void CrossFade (string animation) {
			Play (animation);
		}

		public void Stop () {
			isPlaying = false;
			playing = null;
		}

		public bool IsPlaying (string name) {
			return isPlaying && playing == name;
		}
	}
}
