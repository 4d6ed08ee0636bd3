// Stand-in for Unity's UI Button: draws nothing, holds its state.
namespace UnityEngine.UI {
	public class Button : Behaviour {
	}
}
