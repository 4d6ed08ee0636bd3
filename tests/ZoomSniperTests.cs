/*
 * Checks zoomsniper's slider-driven zoom and its pause-menu buttons against a BGSound carrying
 * splash and play-area music. Sniper builds every field the component reads, and the first frame
 * is expected to stop the splash music and disable its AudioListener. The scene-loading buttons
 * are expected to reset the time scale to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ZoomSniperTests : SceneTest {
	/// <summary>
	/// Set by Sniper so tests can check the music sources after the zoomsniper acts on them.
	/// </summary>
	BGSound sound;

	zoomsniper Sniper () {
		sound = Add<BGSound> ("Sound");
		sound.SplashMusic = sound.gameObject.AddComponent<AudioSource> ();
		sound.PlayAreaMusic = sound.gameObject.AddComponent<AudioSource> ();
		sound.gameObject.AddComponent<AudioListener> ();
		sound.SplashMusic.Play ();
		zoomsniper sniper = Add<zoomsniper> ("sniper");
		sniper.sld = Add<Slider> ("slider");
		sniper.maincam = Add<Camera> ("Main Camera");
		sniper.scope = Add<RawImage> ("scope");
		sniper.gun = new GameObject[4];
		for (int i = 0; i < 4; i++)
			sniper.gun [i] = new GameObject ("gun" + i);
		sniper.pausecan = Add<Canvas> ("pause");
		sniper.maincan = Add<Canvas> ("main");
		sniper.bg = Add<AudioSource> ("bg");
		return sniper;
	}

	[Fact]
	public void TheSliderSetsTheViewAndMovesTheChosenGun () {
		// Only the gun chosen in PlayerPrefs moves. At slider 60 it rests at x 0.29 with the scope
		// hidden, and at 30 the camera's field of view becomes 30, the gun shifts to x 3.6 and the
		// scope shows.
		PlayerPrefs.SetInt ("gun", 2);
		zoomsniper sniper = Sniper ();
		sniper.sld.value = 60;
		Frames (1);
		Assert.False (sound.SplashMusic.isPlaying || sound.GetComponent<AudioListener> ().enabled);
		Assert.Equal (new Vector3 (0.29f, -0.34f, 1.09f), sniper.gun [2].transform.localPosition);
		Assert.False (sniper.scope.enabled);
		sniper.sld.value = 30;
		Frames (1);
		Assert.Equal (30, sniper.maincam.fieldOfView);
		Assert.Equal (new Vector3 (3.6f, -0.34f, 1.09f), sniper.gun [2].transform.localPosition);
		Assert.True (sniper.scope.enabled);
		Assert.Equal (Vector3.zero, sniper.gun [1].transform.localPosition);
	}

	[Fact]
	public void TheGameMenuPausesResumesAndLoadsScenes () {
		zoomsniper sniper = Sniper ();
		sniper.sld.value = 60;
		Frames (1);
		// pausebt sets the time scale to 0 and swaps to the pause canvas. resume restores 1, swaps
		// back and plays the play-area music, which the next pause stops.
		sniper.pausebt ();
		Assert.Equal (0, Time.timeScale);
		Assert.True (sniper.pausecan.enabled && !sniper.maincan.enabled);
		sniper.resume ();
		Assert.Equal (1, Time.timeScale);
		Assert.True (!sniper.pausecan.enabled && sniper.maincan.enabled && sound.PlayAreaMusic.isPlaying);
		sniper.pausebt ();
		Assert.False (sound.PlayAreaMusic.isPlaying);
		sniper.bg.Play ();
		sniper.stopbg ();
		Assert.False (sniper.bg.isPlaying);
		sniper.restart ();
		Frames (1);
		Assert.Equal ("playarea", SceneName);
		Assert.Equal (1, Time.timeScale);
		sniper.pausebt ();
		sniper.quit ();
		Frames (1);
		Assert.Equal ("splash", SceneName);
		Assert.Equal (1, Time.timeScale);
		// pause, called while paused, is expected to load playarea and restore the time scale, as
		// restart does.
		sniper.pausebt ();
		sniper.pause ();
		Frames (1);
		Assert.Equal ("playarea", SceneName);
		Assert.Equal (1, Time.timeScale);
	}
}
