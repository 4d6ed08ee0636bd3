// Stand-in for Unity's UI Scrollbar: draws nothing, holds its state.
namespace UnityEngine.UI {
	public class Scrollbar : Behaviour {
		public float size;
	}
}
