// Stand-in for Unity's UI Text: draws nothing, holds its state.
namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}
}
