// Stand-in for Unity's Canvas: renders nothing, holds its state.
namespace UnityEngine {
	public class Canvas : Behaviour {
	}
}
