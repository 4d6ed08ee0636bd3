/*
 * Wires BTzoom to two cameras, a scope image and a pause canvas. Frames are then stepped to check
 * the field-of-view sequence both cameras share, along with the pause, resume and exit buttons.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BTzoomTests : SceneTest {
	static BTzoom Zoom () {
		// zoomOn is static, so it is reset here; otherwise a previous test's zoom state would
		// carry into this one.
		BTzoom.zoomOn = false;
		BTzoom zoom = Add<BTzoom> ("zoom");
		zoom.NormalCam = Add<Camera> ("Main Camera");
		zoom.BuletFolowCam = Add<Camera> ("camera2");
		zoom.MyScope = Add<RawImage> ("scope");
		zoom.MyScope.enabled = false;
		zoom.pause = Add<Canvas> ("pause");
		zoom.pause.enabled = false;
		Frames (1, 0.01f);
		return zoom;
	}

	/// <summary>
	/// Returns the starting field of view plus the value after each of seven frames, and asserts on
	/// every frame that both cameras agree.
	/// </summary>
	static List<float> Steps (BTzoom zoom) {
		List<float> views = new List<float> { zoom.NormalCam.fieldOfView };
		for (int i = 0; i < 7; i++) {
			Frames (1, 0.01f);
			Assert.Equal (zoom.NormalCam.fieldOfView, zoom.BuletFolowCam.fieldOfView);
			views.Add (zoom.NormalCam.fieldOfView);
		}
		return views;
	}

	[Fact]
	public void ZoomStepsBothCamerasInAndOut () {
		BTzoom zoom = Zoom ();
		zoom.BTZoomPressed ();
		Assert.True (zoom.MyScope.enabled);
		// Zooming in jumps from 60 to 40 on the first frame, then drops by 5 per frame and holds
		// at 15.
		Assert.Equal (new List<float> { 60, 40, 35, 30, 25, 20, 15, 15 }, Steps (zoom));
		zoom.BTZoomPressed ();
		Assert.False (zoom.MyScope.enabled);
		// Zooming out climbs back by 5 per frame to 40, then jumps straight to 60.
		Assert.Equal (new List<float> { 15, 20, 25, 30, 35, 40, 60, 60 }, Steps (zoom));
	}

	[Fact]
	public void PauseResumeAndExit () {
		BTzoom zoom = Zoom ();
		zoom.PausePlayClick ();
		// Pausing sets timeScale to 0 and shows the pause canvas; PlayClick undoes both.
		Assert.Equal (0, Time.timeScale);
		Assert.True (zoom.pause.enabled);
		zoom.PlayClick ();
		Assert.Equal (1, Time.timeScale);
		Assert.False (zoom.pause.enabled);
		zoom.PausePlayClick ();
		// Exit is called while paused, and the new scene must still start with timeScale 1.
		zoom.exit ();
		Frames (1);
		Assert.Equal ("choosegun", SceneName);
		Assert.Equal (1, Time.timeScale);
	}
}
