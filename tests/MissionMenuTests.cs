/*
 * Builds a fully wired choosemission menu and checks its unlock rules, page switching, level
 * buttons and back button. The level unlocks are read from star values and coin totals stored in
 * PlayerPrefs. A helper builds a fresh menu for each case, because Start runs on the first frame
 * and reads the stored values only then.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionMenuTests : SceneTest {
	/// <summary>
	/// Creates numbered components in their locked look. Buttons start disabled and RawImages start
	/// enabled, so anything the menu unlocks shows up as a flip of both.
	/// </summary>
	static T[] Many<T> (string name, int count) where T : Behaviour, new() {
		T[] items = new T[count];
		for (int i = 0; i < count; i++) {
			items [i] = Add<T> (name + i);
			items [i].enabled = typeof (T) == typeof (RawImage);
		}
		return items;
	}

	/// <summary>
	/// Wires every field choosemission reads and starts the second map's button and picture
	/// disabled. The one frame runs Start, so all PlayerPrefs must be set before this is called.
	/// </summary>
	static choosemission Menu () {
		choosemission menu = Add<choosemission> ("menu");
		menu.level = Add<Canvas> ("level");
		menu.main = Add<Canvas> ("main");
		menu.levelto10 = Add<Canvas> ("levelto10");
		menu.level1to20 = Add<Canvas> ("level1to20");
		menu.map2levelto10 = Add<Canvas> ("map2levelto10");
		menu.map2level1to20 = Add<Canvas> ("map2level1to20");
		menu.cointxt1 = Add<Text> ("cointxt1");
		menu.cointxt2 = Add<Text> ("cointxt2");
		menu.LockImg = Many<RawImage> ("lock", 19);
		menu.lvl_bt = Many<Button> ("bt", 19);
		menu.LockImg1 = Many<RawImage> ("lock1", 9);
		menu.lvl_bt1 = Many<Button> ("bt1", 9);
		menu.map2bt = Add<Button> ("map2bt");
		menu.map2bt.enabled = false;
		menu.map2lock = Add<RawImage> ("map2lock");
		menu.map2img = Add<RawImage> ("map2img");
		menu.map2img.enabled = false;
		Frames (1);
		return menu;
	}

	[Fact]
	public void StartShowsCoinsAndUnlocksTheStarredLevels () {
		PlayerPrefs.SetInt ("totalcoin", 120);
		PlayerPrefs.SetInt ("Level_2_Star", 1);
		PlayerPrefs.SetInt ("Level_3_Star", 2);
		PlayerPrefs.SetInt ("Level_19_Star", 3);
		PlayerPrefs.SetInt ("Level_22_Star", 1);
		choosemission menu = Menu ();
		Assert.Equal ("120", menu.cointxt1.text);
		Assert.Equal ("120", menu.cointxt2.text);
		for (int i = 0; i < 19; i++) {
			// Level_N_Star maps to index N-1 on the first map, so levels 2, 3 and 19 give indices
			// 1, 2 and 18. On the second map Level_22 gives index 1, which also unlocks the map
			// itself.
			bool unlocked = i == 1 || i == 2 || i == 18;
			Assert.Equal (unlocked, !menu.LockImg [i].enabled);
			Assert.Equal (unlocked, menu.lvl_bt [i].enabled);
		}
		for (int i = 0; i < 9; i++)
			Assert.Equal (i == 1, menu.lvl_bt1 [i].enabled && !menu.LockImg1 [i].enabled);
		Assert.True (menu.map2bt.enabled && menu.map2img.enabled && !menu.map2lock.enabled);

		// A menu rebuilt after clearing the engine is expected to show the second map locked
		// again.
		Engine.Clear ();
		menu = Menu ();
		Assert.False (menu.map2bt.enabled || menu.map2img.enabled || !menu.map2lock.enabled);
	}

	[Fact]
	public void PageButtonsSwitchTheCanvasesAndSaveTheMap () {
		choosemission menu = Menu ();
		menu.map1 ();
		Assert.True (menu.level.enabled && menu.levelto10.enabled && !menu.main.enabled);
		menu.next ();
		Assert.True (!menu.levelto10.enabled && menu.level1to20.enabled);
		menu.previous ();
		Assert.True (menu.levelto10.enabled && !menu.level1to20.enabled);
		menu.backlevel ();
		menu.map2 ();
		// map2 stores 1 under "map", and backlevel at the end stores 0 and hides every level page.
		Assert.Equal (1, PlayerPrefs.GetInt ("map"));
		Assert.True (menu.map2levelto10.enabled && !menu.levelto10.enabled && !menu.main.enabled);
		menu.map2next ();
		Assert.True (!menu.map2levelto10.enabled && menu.map2level1to20.enabled);
		menu.map2previous ();
		Assert.True (menu.map2levelto10.enabled && !menu.map2level1to20.enabled);
		menu.backlevel ();
		Assert.Equal (0, PlayerPrefs.GetInt ("map"));
		Assert.True (menu.main.enabled && !menu.level.enabled && !menu.map2levelto10.enabled && !menu.map2level1to20.enabled);
	}

	[Fact]
	public void EachLevelSavesItsNumberAndLoadsItsScene () {
		for (int n = 1; n <= 40; n++) {
			choosemission menu = Menu ();
			// Calls level1 to level40 by name through reflection. Levels 1 to 33 go through the
			// loading scene and 34 to 40 load playarea directly, and the extra frame lets the
			// scene change take effect.
			typeof (choosemission).GetMethod ("level" + n).Invoke (menu, null);
			Frames (1);
			Assert.Equal (n, PlayerPrefs.GetInt ("Level"));
			Assert.Equal (n <= 33 ? "loading" : "playarea", SceneName);
		}
	}

	[Fact]
	public void BackLoadsTheSavedBackSceneWithAClick () {
		// back is expected to play BGSound's BTSound click as well as load choosegun.
		BGSound sound = Add<BGSound> ("Sound");
		sound.BTSound = sound.gameObject.AddComponent<AudioSource> ();
		choosemission menu = Menu ();
		menu.back ();
		Frames (1);
		Assert.Equal ("choosegun", SceneName);
		Assert.True (sound.BTSound.isPlaying);
	}
}
