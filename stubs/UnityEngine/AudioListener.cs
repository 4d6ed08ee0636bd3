// Stand-in for Unity's AudioListener: hears nothing, holds its state.
namespace UnityEngine {
	public class AudioListener : Behaviour {
	}
}
