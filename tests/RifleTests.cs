/*
 * Checks runbullet's firing on a camera: aimed and missed shots, kill-count rules per level, the
 * fire rate and the magazine timing for each gun. Rifle stores the gun and level in PlayerPrefs
 * before the component is added, so runbullet reads them when it starts. Walkers carry momentai, a
 * playing walk animation and a collider, so a shot's effect shows as disabled movers, stopped
 * animations or changed speeds. The static runbullet.locked flag marks an aimed shot in progress.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RifleTests : SceneTest {
	static runbullet Rifle (int gun, int level) {
		PlayerPrefs.SetInt ("gun", gun);
		PlayerPrefs.SetInt ("Level", level);
		GameObject camera = Tagged ("Main Camera", "MainCamera", Vector3.zero);
		camera.AddComponent<Camera> ();
		camera.AddComponent<AudioSource> ();
		camera.AddComponent<swapgun> ();
		runbullet rifle = camera.AddComponent<runbullet> ();
		rifle.projectile = Prefab ("missbullet");
		rifle.lastprojectile = Prefab ("hitbullet");
		rifle.soundFire = rifle.soundFire1 = rifle.soundFire2 = AudioClip.Create ("fire", 44100, 1, 44100, false);
		rifle.mainplayer = camera;
		return rifle;
	}

	/// <summary>
	/// Changes the loaded prefab itself: the playerbullet tag is what Shots counts, and its
	/// Rigidbody velocity is what the tests read.
	/// </summary>
	static Rigidbody Prefab (string name) {
		GameObject prefab = (GameObject)Resources.Load (name);
		prefab.tag = "playerbullet";
		return prefab.AddComponent<Rigidbody> ();
	}

	static GameObject Walker (string name, string tag, Vector3 position) {
		GameObject walker = Tagged (name, tag, position);
		walker.AddComponent<momentai> ();
		walker.AddComponent<Animation> ().Play ("walk");
		walker.AddComponent<CapsuleCollider> ();
		return walker;
	}

	static int Shots () {
		return GameObject.FindGameObjectsWithTag ("playerbullet").Length;
	}

	[Fact]
	public void AnAimedShotStopsEveryoneAndSendsTheLastBullet () {
		runbullet rifle = Rifle (0, 2);
		GameObject enemy = Walker ("enemy", "enemy", new Vector3 (0, 0, 20));
		enemy.AddComponent<enemydeath> ();
		GameObject body = Walker ("psyco", "Untagged", new Vector3 (8, 0, 20));
		Tagged ("head", "head", new Vector3 (8, 1, 20)).transform.parent = body.transform;
		GameObject citizen = Citizen (new Vector3 (-8, 0, 10));
		GameObject terraceguy = Tagged ("terraceguy", "terraceguy", new Vector3 (8, 0, 5));
		terraceguy.AddComponent<Animation> ();
		terraceguy.AddComponent<clampvalue> ();
		Frames (5);
		rifle.firebullet ();
		Vector3 frozenAt = terraceguy.transform.position;
		Assert.True (runbullet.locked);
		Assert.False (enemy.GetComponent<momentai> ().enabled || enemy.GetComponent<Animation> ().isPlaying);
		Assert.False (body.GetComponent<momentai> ().enabled || body.GetComponent<Animation> ().isPlaying);
		Assert.False (citizen.GetComponent<Wander_Girl> ().enabled);
		Assert.False (terraceguy.GetComponent<clampvalue> ().enabled);
		Assert.Equal (new Vector3 (0, 0, 7000), GameObject.Find ("hitbullet(Clone)").GetComponent<Rigidbody> ().velocity);
		Assert.Null (GameObject.Find ("missbullet(Clone)"));
		// 1.1 seconds later the enemy plays death, the terraceguy has not moved and the lock is
		// released.
		Frames (55);
		Assert.True (enemy.GetComponent<Animation> ().IsPlaying ("death"));
		Assert.Equal (frozenAt, terraceguy.transform.position);
		Assert.False (runbullet.locked);
	}

	[Fact]
	public void AShotOffTargetSendsEveryoneRunning () {
		runbullet rifle = Rifle (0, 2);
		GameObject enemy = Walker ("enemy", "enemy", new Vector3 (0, 0, 20));
		GameObject mrx = Walker ("mrx", "mrx", new Vector3 (-5, 0, 20));
		GameObject politician = Citizen (new Vector3 (8, 0, 10));
		politician.tag = "politician";
		GameObject citizen = Citizen (new Vector3 (-8, 0, 10));
		politician.GetComponent<Wander_Girl> ().enabled = citizen.GetComponent<Wander_Girl> ().enabled = false;
		Frames (1);
		// Moving the enemy to x 5 after a frame takes it off the aim line, so the shot misses and
		// nothing locks.
		enemy.transform.position = new Vector3 (5, 0, 20);
		Frames (1);
		rifle.firebullet ();
		Assert.False (runbullet.locked);
		Assert.Equal (Vector3.forward, enemy.GetComponent<momentai> ().movement);
		foreach (GameObject runner in new[] { enemy, mrx }) {
			// A miss sets enemies and mrx running at speed 3 and re-enables citizens and
			// politicians as runners at speed 3.
			Assert.Equal (3, runner.GetComponent<momentai> ().speed);
			Assert.True (runner.GetComponent<Animation> ().IsPlaying ("run"));
		}
		foreach (GameObject runner in new[] { politician, citizen }) {
			Assert.True (runner.GetComponent<Wander_Girl> ().enabled);
			Assert.Equal (3, runner.GetComponent<Wander_Girl> ().speed);
			Assert.True (runner.GetComponent<Animation> ().IsPlaying ("run"));
		}
		Assert.Equal (new Vector3 (0, 0, 7000), GameObject.Find ("missbullet(Clone)").GetComponent<Rigidbody> ().velocity);
		Assert.Null (GameObject.Find ("hitbullet(Clone)"));
	}

	[Theory]
	[InlineData (0, 13, 2, true)]
	[InlineData (1, 30, 1, false)]
	[InlineData (2, 22, 1, true)]
	[InlineData (3, 24, 2, false)]
	[InlineData (3, 14, 0, true)]
	public void SomeLevelsHitOnlyAtAGivenKillCount (int gun, int level, int killed, bool hits) {
		runbullet rifle = Rifle (gun, level);
		GameObject enemy = Walker ("enemy", "enemy", new Vector3 (0, 0, 20));
		board.killed = killed;
		Frames (1);
		rifle.firebullet ();
		Assert.True (runbullet.locked);
		Assert.Equal (hits, !enemy.GetComponent<momentai> ().enabled);
		Assert.Equal (hits ? 0.3f : 3f, enemy.GetComponent<momentai> ().speed);
	}

	[Fact]
	public void TheFireButtonShootsAtMostOnceASecond () {
		runbullet rifle = Rifle (3, 2);
		Frames (1);
		rifle.firebullet ();
		rifle.firebullet ();
		Assert.Equal (1, Shots ());
		Frames (25);
		rifle.firebullet ();
		Assert.Equal (1, Shots ());
		Frames (26);
		rifle.firebullet ();
		Assert.Equal (2, Shots ());
	}

	[Theory]
	[InlineData (0, 1, 1.75f)]
	[InlineData (1, 2, 4.708f)]
	[InlineData (2, 3, 2.716f)]
	[InlineData (3, 4, 1.75f)]
	public void HoldingFEmptiesTheMagazineThenReloads (int gun, int rounds, float reload) {
		Rifle (gun, 2);
		Frames (1);
		Input.SetKey (KeyCode.F, true);
		List<float> shots = new List<float> ();
		while (shots.Count <= rounds) {
			int before = Shots ();
			Frames (1);
			if (Shots () > before)
				shots.Add (Time.time);
		}
		for (int i = 1; i < rounds; i++)
			Assert.InRange (shots [i] - shots [i - 1], 1f, 1.05f);
		Assert.InRange (shots [rounds] - shots [rounds - 1], reload, reload + 0.08f);
	}
}
