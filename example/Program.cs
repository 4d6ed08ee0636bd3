// The start: plays Unity's part for one run of the game on the engine stand-in. It builds the
// objects that each scene would hold, presses the buttons a player would, runs frames and prints
// what the scripts did.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {
	static T Add<T> (string name) where T : Component, new() {
		return new GameObject (name).AddComponent<T> ();
	}

	static RawImage[] Locks (int count) {
		RawImage[] locks = new RawImage[count];
		for (int i = 0; i < count; i++)
			locks [i] = Add<RawImage> ("lock" + (i + 1));
		return locks;
	}

	static Button[] Buttons (int count) {
		Button[] buttons = new Button[count];
		for (int i = 0; i < count; i++) {
			buttons [i] = Add<Button> ("level" + (i + 1));
			buttons [i].enabled = false;
		}
		return buttons;
	}

	static string Unlocked (RawImage[] locks, int firstLevel) {
		string levels = "";
		for (int i = 0; i < locks.Length; i++)
			if (!locks [i].enabled)
				levels += " " + (firstLevel + i);
		return levels;
	}

	static AudioClip Clip (string name) {
		return AudioClip.Create (name, 22050, 1, 44100, false);
	}

	static Rigidbody Bullet (string path) {
		GameObject prefab = (GameObject)Resources.Load (path);
		prefab.name = "realbullet";
		prefab.tag = "playerbullet";
		return prefab.AddComponent<Rigidbody> ();
	}

	public static void Main () {
		// Saved progress: coins, three stars on levels 1 to 3 and one on level 21.
		PlayerPrefs.SetInt ("totalcoin", 250);
		PlayerPrefs.SetInt ("Level_1_Star", 3);
		PlayerPrefs.SetInt ("Level_2_Star", 2);
		PlayerPrefs.SetInt ("Level_3_Star", 1);
		PlayerPrefs.SetInt ("Level_21_Star", 1);
		PlayerPrefs.SetInt ("gun", 0);

		// The mission menu scene.
		SceneManager.LoadScene ("choosemission");
		Engine.RunFrame (0.02f);
		BGSound sound = Add<BGSound> ("Sound");
		sound.BTSound = sound.gameObject.AddComponent<AudioSource> ();
		sound.SplashMusic = sound.gameObject.AddComponent<AudioSource> ();
		sound.PlayAreaMusic = sound.gameObject.AddComponent<AudioSource> ();
		choosemission menu = Add<choosemission> ("menu");
		menu.level = Add<Canvas> ("level");
		menu.main = Add<Canvas> ("main");
		menu.levelto10 = Add<Canvas> ("levelto10");
		menu.level1to20 = Add<Canvas> ("level1to20");
		menu.map2levelto10 = Add<Canvas> ("map2levelto10");
		menu.map2level1to20 = Add<Canvas> ("map2level1to20");
		foreach (Canvas canvas in new[] { menu.level, menu.levelto10, menu.level1to20, menu.map2levelto10, menu.map2level1to20 })
			canvas.enabled = false;
		menu.cointxt1 = Add<Text> ("cointxt1");
		menu.cointxt2 = Add<Text> ("cointxt2");
		menu.LockImg = Locks (19);
		menu.lvl_bt = Buttons (19);
		menu.LockImg1 = Locks (9);
		menu.lvl_bt1 = Buttons (9);
		menu.map2bt = Add<Button> ("map2bt");
		menu.map2bt.enabled = false;
		menu.map2lock = Add<RawImage> ("map2lock");
		menu.map2img = Add<RawImage> ("map2img");
		menu.map2img.enabled = false;
		Engine.RunFrame (0.02f);
		Console.WriteLine ("scene: " + SceneManager.GetActiveScene ().name);
		Console.WriteLine ("coins shown: " + menu.cointxt1.text + " and " + menu.cointxt2.text);
		Console.WriteLine ("unlocked on map 1:" + Unlocked (menu.LockImg, 1) + "; on map 2:" + Unlocked (menu.LockImg1, 21));
		Console.WriteLine ("map 2 open: " + menu.map2bt.enabled);

		// map1 and level 2, as their buttons would call them.
		menu.map1 ();
		Console.WriteLine ("map1: level canvas " + menu.level.enabled + ", main canvas " + menu.main.enabled + ", click sound " + sound.BTSound.isPlaying);
		menu.level2 ();
		Engine.RunFrame (0.02f);
		Console.WriteLine ("level " + PlayerPrefs.GetInt ("Level") + " chosen, scene: " + SceneManager.GetActiveScene ().name);

		// The loading screen, until playarea is active.
		LoadingCanvas loading = Add<LoadingCanvas> ("LoadingCanvas");
		loading.LevelSCR = loading.gameObject.AddComponent<Scrollbar> ();
		int frames = 0;
		while (SceneManager.GetActiveScene ().name == "loading") {
			Engine.RunFrame (0.01f);
			frames++;
			if (frames % 25 == 0 && loading)
				Console.WriteLine ("loading bar: " + loading.LevelSCR.size);
		}
		Console.WriteLine ("scene: " + SceneManager.GetActiveScene ().name + " after " + frames + " frames");

		// The play area: the rifle on the main camera, an enemy in the line of fire and a citizen.
		GameObject camera = new GameObject ("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3 (0, 1, 0);
		camera.AddComponent<Camera> ();
		camera.AddComponent<AudioSource> ();
		camera.AddComponent<swapgun> ().hitsound = Clip ("hit");
		runbullet rifle = camera.AddComponent<runbullet> ();
		rifle.projectile = Bullet ("projectile");
		rifle.lastprojectile = Bullet ("lastprojectile");
		rifle.soundFire = Clip ("fire");
		rifle.soundFire1 = Clip ("fire1");
		rifle.soundFire2 = Clip ("fire2");
		rifle.reloadClip = Clip ("reload");
		rifle.reloadClip2 = Clip ("reload2");
		rifle.reloadClip3 = Clip ("reload3");
		rifle.mainplayer = camera;

		GameObject enemy = new GameObject ("enemy");
		enemy.tag = "enemy";
		enemy.transform.position = new Vector3 (0, 1, 20);
		enemy.AddComponent<momentai> ();
		enemy.AddComponent<enemydeath> ();
		enemy.AddComponent<Animation> ().Play ("walk");
		enemy.AddComponent<CapsuleCollider> ();

		GameObject citizen = new GameObject ("citizen");
		citizen.tag = "citizen";
		citizen.transform.position = new Vector3 (6, 0, 12);
		citizen.AddComponent<Wander_Girl> ();
		citizen.AddComponent<citzen> ();
		citizen.AddComponent<CharacterController> ();
		citizen.AddComponent<Animation> ().Play ("walk");

		Engine.RunFrame (0.02f);
		rifle.firebullet ();
		Console.WriteLine ("fired: aimed at the enemy " + runbullet.locked);
		for (int i = 0; i < 200; i++)
			Engine.RunFrame (0.02f);
		Console.WriteLine ("after 4 s: killed " + board.killed + ", headkilled " + board.headkilled + ", innocent " + board.innocent + ", escaped " + board.innocent2);
		Console.WriteLine ("enemy removed: " + (enemy == null) + ", citizen wandering: " + citizen.GetComponent<Wander_Girl> ().enabled);
	}
}
