/*
 * Builds BGSound objects that carry their own two AudioSources, then checks two things: that only
 * one object survives as the instance across a scene load, and that the audio and music
 * PlayerPrefs keys decide whether the click and the music play.
 */
using UnityEngine;
using Xunit;

public class BGSoundTests : SceneTest {
	static BGSound Sound (string name) {
		BGSound sound = Add<BGSound> (name);
		sound.BTSound = sound.gameObject.AddComponent<AudioSource> ();
		sound.PlayAreaMusic = sound.gameObject.AddComponent<AudioSource> ();
		return sound;
	}

	[Fact]
	public void ASecondCopyDestroysItselfAndTheFirstSurvivesASceneLoad () {
		BGSound first = Sound ("Sound");
		BGSound second = Sound ("Sound copy");
		Add<Camera> ("scene camera");
		Application.LoadLevel ("playarea");
		Frames (1);
		Assert.Equal ("playarea", SceneName);
		// One frame after the load, the first object is still the instance, while the copy and the
		// old scene's camera are gone.
		Assert.True (first != null);
		Assert.Same (first, BGSound.Instance);
		Assert.True (second == null);
		Assert.Null (GameObject.Find ("scene camera"));
	}

	[Fact]
	public void ClickAndMusicPlayOnlyWhileSwitchedOn () {
		BGSound sound = Sound ("Sound");
		sound.btSoundstart ();
		sound.StartPlayBG ();
		Assert.True (sound.BTSound.isPlaying && sound.PlayAreaMusic.isPlaying);
		sound.BTSound.Stop ();
		sound.StopPlayBG ();
		// With these keys unset, both sounds played; with audio and music at 1, neither starts.
		PlayerPrefs.SetInt ("audio", 1);
		PlayerPrefs.SetInt ("music", 1);
		sound.btSoundstart ();
		sound.StartPlayBG ();
		Assert.False (sound.BTSound.isPlaying || sound.PlayAreaMusic.isPlaying);
	}
}
