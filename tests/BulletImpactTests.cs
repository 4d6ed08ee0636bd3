/*
 * Sends tagged bullets at tagged targets and checks which objects are destroyed and how the board
 * counters change. It also checks that a bullet landing on a surface restores the main view and
 * sets the politicians running.
 */
using UnityEngine;
using Xunit;

public class BulletImpactTests : SceneTest {
	static GameObject Target (string tag, Vector3 position) {
		// The target's name and tag are both the given tag, and the MeshCollider is what a bullet
		// can hit.
		GameObject target = Tagged (tag, tag, position);
		target.AddComponent<MeshCollider> ();
		return target;
	}

	[Fact]
	public void APlayerBulletRemovesAnEnemyAndItselfOrOnlyItself () {
		GameObject enemy = Target ("enemy", new Vector3 (0, 0, 5));
		GameObject wall = Target ("stone", new Vector3 (5, 0, 5));
		GameObject toEnemy = Bullet ("playerbullet", Vector3.zero, enemy.transform.position);
		GameObject toWall = Bullet ("playerbullet", Vector3.zero, wall.transform.position);
		GameObject unhit = Bullet ("playerbullet", Vector3.zero, Vector3.up);
		foreach (GameObject bullet in new[] { toEnemy, toWall, unhit })
			bullet.AddComponent<destroybull> ();
		Frames (20);
		// Within 20 frames, the enemy and both bullets that hit something are gone, the stone wall
		// stays, and one kill is counted.
		Assert.True (enemy == null && toEnemy == null && toWall == null);
		Assert.True (wall != null);
		Assert.Equal (1, board.killed);
		// The bullet that hits nothing is still there after 248 frames in all, and gone by frame
		// 253.
		Frames (228);
		Assert.True (unhit != null);
		Frames (5);
		Assert.True (unhit == null);
	}

	[Fact]
	public void AnEnemyBulletRemovesTheCitizenItHits () {
		GameObject citizen = Target ("citizen", new Vector3 (0, 0, 5));
		GameObject bullet = Bullet ("enemybull", Vector3.zero, citizen.transform.position);
		bullet.AddComponent<enemybull> ();
		Frames (10);
		// The citizen is removed, while the enemy bullet stays and innocent remains 0.
		Assert.True (citizen == null);
		Assert.True (bullet != null);
		Assert.Equal (0, board.innocent);
	}

	[Fact]
	public void ABulletOnASurfaceStartsThePoliticiansAndBringsBackTheMainView () {
		GameObject politician = Citizen (new Vector3 (10, 0, 0));
		politician.tag = "politician";
		// Wander_Girl is turned off so the asserts can see whether a bullet turns it back on.
		politician.GetComponent<Wander_Girl> ().enabled = false;
		Canvas canvas = Tagged ("maincanvas", "maincanvas", Vector3.zero).AddComponent<Canvas> ();
		Camera main = Tagged ("Main Camera", "MainCamera", Vector3.zero).AddComponent<Camera> ();
		Camera camera2 = Tagged ("camera2", "camera2", Vector3.zero).AddComponent<Camera> ();
		canvas.enabled = main.enabled = false;
		Target ("citizen", new Vector3 (0, 0, 5));
		Target ("metal", new Vector3 (0, 0, -5));
		Bullet ("playerbullet", Vector3.zero, Vector3.forward).AddComponent<buletcheckcol> ();
		Frames (10);
		// A bullet hitting the citizen starts nothing: the politician stays still and the canvas
		// stays off.
		Assert.False (politician.GetComponent<Wander_Girl> ().enabled || canvas.enabled);
		Bullet ("playerbullet", Vector3.zero, Vector3.back).AddComponent<buletcheckcol> ();
		Frames (10);
		// A bullet hitting the metal target sets the politician running at speed 3 with its run
		// animation. It also turns the main camera and canvas back on and camera2 off.
		Assert.True (politician.GetComponent<Wander_Girl> ().enabled);
		Assert.Equal (3, politician.GetComponent<Wander_Girl> ().speed);
		Assert.True (politician.GetComponent<Animation> ().IsPlaying ("run"));
		Assert.True (canvas.enabled && main.enabled && !camera2.enabled);
	}
}
