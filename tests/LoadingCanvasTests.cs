/*
 * Checks that LoadingCanvas grows its scrollbar by one hundredth per 0.01-second frame, and only
 * at size 1 loads playarea and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoadingCanvasTests : SceneTest {
	[Fact]
	public void PlayareaBecomesActiveOnlyOnceTheBarIsFull () {
		LoadingCanvas loading = Add<LoadingCanvas> ("LoadingCanvas");
		Scrollbar bar = loading.gameObject.AddComponent<Scrollbar> ();
		loading.LevelSCR = bar;
		// The first frame leaves the bar at 0, so loop step n expects n/100 with the scene still
		// unloaded.
		Frames (1, 0.01f);
		Assert.Equal (0, bar.size);
		for (int step = 1; step < 100; step++) {
			Frames (1, 0.01f);
			Assert.Equal (step / 100f, bar.size, 5);
			Assert.Equal ("", SceneName);
		}
		Frames (1, 0.01f);
		Assert.Equal (1, bar.size);
		Assert.Equal ("playarea", SceneName);
		Assert.True (loading == null);
	}
}
