/*
 * Checks runbullet's ballistic fire1 path with a projectile prefab carrying projectileScript: its
 * firing rate, its spread, its per-frame drag and gravity, and its five-second lifetime.
 */
using System;
using UnityEngine;
using Xunit;

public class SecondGunTests : SceneTest {
	/// <summary>
	/// The prefab gets drag 0.5 and ballistic flight, and fire1 launches it at 100 units a second
	/// with one shot per 0.5 seconds. The single frame starts the component before any shot.
	/// </summary>
	static runbullet Gun (float inaccuracy) {
		GameObject prefab = (GameObject)Resources.Load ("proj");
		projectileScript script = prefab.AddComponent<projectileScript> ();
		script.Drag = 0.5f;
		script.isBallistic = true;
		runbullet rifle = Tagged ("Main Camera", "MainCamera", Vector3.zero).AddComponent<runbullet> ();
		rifle.projPrefab = prefab;
		rifle.projMuzzleVelocity = 100;
		rifle.Inaccuracy = inaccuracy;
		rifle.RateOfFire = 0.5f;
		Frames (1);
		return rifle;
	}

	static int Projectiles () {
		// Clones keep the prefab's Untagged tag, so they are found by name among Untagged objects.
		return Array.FindAll (GameObject.FindGameObjectsWithTag ("Untagged"), g => g.name == "proj(Clone)").Length;
	}

	[Fact]
	public void Fire1ShootsWithinTheInaccuracyAtItsRate () {
		runbullet rifle = Gun (0.1f);
		// A shot right after setup fires nothing. After 0.52 seconds one shot fires and an
		// immediate second call does not.
		rifle.fire1 ();
		Assert.Equal (0, Projectiles ());
		Frames (26);
		rifle.fire1 ();
		rifle.fire1 ();
		Vector3 velocity = GameObject.Find ("proj(Clone)").GetComponent<projectileScript> ().muzzleVelocity;
		Assert.Equal (100, velocity.magnitude, 3);
		// The direction must lie within atan(0.1), about 5.7 degrees, of forward.
		Assert.True (Vector3.Dot (velocity / 100, Vector3.forward) >= MathF.Cos (MathF.Atan (0.1f)) - 1e-4f);
		Assert.Equal (1, Projectiles ());
		Frames (26);
		rifle.fire1 ();
		Assert.Equal (2, Projectiles ());
	}

	[Fact]
	public void TheProjectileSlowsFallsAndExpiresAfterFiveSeconds () {
		runbullet rifle = Gun (0);
		Frames (26);
		rifle.fire1 ();
		GameObject projectile = GameObject.Find ("proj(Clone)");
		Frames (1);
		// One 0.02-second frame scales the velocity by 1 - 0.5*0.02 = 0.99 and adds gravity*0.02,
		// then moves the projectile by the new velocity times 0.02.
		Vector3 velocity = new Vector3 (0, 0, 100) * (1 - 0.5f * 0.02f) + Physics.gravity * 0.02f;
		Assert.Equal (velocity, projectile.GetComponent<projectileScript> ().muzzleVelocity);
		Assert.Equal (velocity * 0.02f, projectile.transform.position);
		// The projectile still exists at 4.94 seconds of flight and is gone by 5.14.
		Frames (245);
		Assert.True (projectile != null);
		Frames (10);
		Assert.True (projectile == null);
	}
}
