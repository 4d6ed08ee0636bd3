// Stand-in for Unity's UI Slider: draws nothing, holds its state.
namespace UnityEngine.UI {
	public class Slider : Behaviour {
		public float value;
	}
}
