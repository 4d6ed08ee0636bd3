// Stand-in for Unity's Screen: its size, set by the host with SetResolution.
namespace UnityEngine {
	public static class Screen {
		public static int width { get; private set; } = 1920;
		public static int height { get; private set; } = 1080;

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}
}
