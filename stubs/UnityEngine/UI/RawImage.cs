// Stand-in for Unity's UI RawImage: draws nothing, holds its state.
namespace UnityEngine.UI {
	public class RawImage : Behaviour {
	}
}
