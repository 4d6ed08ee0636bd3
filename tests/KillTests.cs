/*
 * Sets up a main camera holding the gun sound and swapgun, plus camera2 and the main canvas, then
 * hits the kill scripts' colliders with bullets. The asserts cover death animations, board counts
 * that arrive after a delay, and when the main view comes back.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class KillTests : SceneTest {
	AudioSource gunSound;
	Camera main;
	Camera camera2;
	Canvas canvas;

	/// <summary>
	/// xUnit makes a new instance for each test, so every test gets these objects afresh.
	/// </summary>
	public KillTests () {
		GameObject gun = Tagged ("Main Camera", "MainCamera", Vector3.zero);
		main = gun.AddComponent<Camera> ();
		gunSound = gun.AddComponent<AudioSource> ();
		gun.AddComponent<swapgun> ();
		camera2 = Tagged ("camera2", "camera2", Vector3.zero).AddComponent<Camera> ();
		canvas = Tagged ("maincanvas", "maincanvas", Vector3.zero).AddComponent<Canvas> ();
	}

	/// <summary>A parent holding a collider child with the script; the child is what bullets hit.</summary>
	static T Hittable<T> (string tag, Vector3 position) where T : MonoBehaviour, new() {
		// The body and the tagged part share one position. Tests point each script's field at the
		// body, and that is where the death animation is checked.
		GameObject body = Tagged (tag + " body", "Untagged", position);
		body.AddComponent<Animation> ();
		GameObject part = Tagged (tag, tag, position);
		part.transform.parent = body.transform;
		part.AddComponent<CapsuleCollider> ();
		return part.AddComponent<T> ();
	}

	void HideMainView () {
		// Both are turned off so the asserts can see whether a kill turns them back on.
		main.enabled = canvas.enabled = false;
	}

	[Fact]
	public void APlayerBulletKillsPlaysDeathAndCountsAfterThreeSeconds () {
		GameObject citizen = Citizen (new Vector3 (20, 0, 0));
		// The citizen is far away and idle, so it can be seen to start moving.
		citizen.GetComponent<Wander_Girl> ().enabled = false;
		GameObject enemy = Tagged ("enemy", "enemy", new Vector3 (0, 0, 5));
		enemy.AddComponent<enemydeath> ();
		enemy.AddComponent<Animation> ();
		enemy.AddComponent<CapsuleCollider> ();
		friends friend = Hittable<friends> ("friend", new Vector3 (-5, 0, 5));
		// frnd is the body, placed under a friend root so the test can check that the root is
		// destroyed too.
		friend.frnd = friend.transform.parent.gameObject;
		friend.frnd.transform.parent = new GameObject ("friend root").transform;
		Bullet ("enemybull", Vector3.zero, enemy.transform.position);
		Frames (10);
		// An enemy bullet hitting the enemy starts no death animation and no gun sound.
		Assert.False (enemy.GetComponent<Animation> ().isPlaying || gunSound.isPlaying);
		Bullet ("playerbullet", Vector3.zero, enemy.transform.position);
		Bullet ("playerbullet", Vector3.zero, friend.transform.position);
		Frames (10);
		Assert.True (enemy.GetComponent<Animation> ().IsPlaying ("death"));
		Assert.True (friend.frnd.GetComponent<Animation> ().IsPlaying ("death"));
		Assert.True (citizen.GetComponent<Wander_Girl> ().enabled && citizen.GetComponent<Animation> ().isPlaying);
		Assert.True (gunSound.isPlaying);
		// Right after both hits, one of the two kills is already counted.
		Assert.Equal (1, board.killed);
		Bullet ("playerbullet", Vector3.zero, friend.transform.position);
		Frames (10);
		// A second hit on the friend adds nothing within these frames.
		Assert.Equal (1, board.killed);
		Frames (150);
		// 150 frames later the second kill is counted, and the enemy, the friend part and the
		// friend root are all destroyed.
		Assert.Equal (2, board.killed);
		Assert.True (enemy == null && friend == null && GameObject.Find ("friend root") == null);
	}

	[Fact]
	public void AHeadshotShowsItsTextAndCountsTwice () {
		Text text = Tagged ("headshottxt", "headshottxt", Vector3.zero).AddComponent<Text> ();
		// The text starts hidden so that the headshot can be seen to show it.
		text.enabled = false;
		headshot head = Hittable<headshot> ("head", new Vector3 (0, 0, 5));
		head.enemy = head.transform.parent.gameObject;
		terracehead terraceHead = Hittable<terracehead> ("terracehead", new Vector3 (5, 0, 5));
		terraceHead.enemy = terraceHead.transform.parent.gameObject;
		HideMainView ();
		Bullet ("playerbullet", Vector3.zero, head.transform.position);
		Frames (10);
		Assert.True (text.enabled);
		Assert.Equal ("爆头！", text.text);
		Assert.True (head.enemy.GetComponent<Animation> ().IsPlaying ("death") && gunSound.isPlaying);
		Bullet ("playerbullet", Vector3.zero, terraceHead.transform.position);
		Frames (10);
		Assert.True (terraceHead.enemy.GetComponent<Animation> ().IsPlaying ("death"));
		// Neither head kill is counted right away.
		Assert.Equal (0, board.killed);
		Frames (150);
		// 150 frames later, each kill counts once as a headshot and once as a kill. Both bodies
		// are gone, and the main view is back with camera2 off.
		Assert.Equal (2, board.headkilled);
		Assert.Equal (2, board.killed);
		Assert.True (head.enemy == null && terraceHead.enemy == null);
		Assert.True (main.enabled && canvas.enabled && !camera2.enabled);
	}

	[Fact]
	public void PsychoAndTerraceKillsBringBackTheMainView () {
		psycohold psycho = Hittable<psycohold> ("psycho", new Vector3 (0, 0, 5));
		psycho.psyco = psycho.transform.parent.gameObject;
		HideMainView ();
		// With killed already at 2, this kill raises it to 3, and the main view stays hidden.
		board.killed = 2;
		Bullet ("playerbullet", Vector3.zero, psycho.transform.position);
		Frames (160);
		Assert.True (psycho.psyco == null);
		Assert.Equal (3, board.killed);
		Assert.False (main.enabled || canvas.enabled);

		// With killed reset to 0, the same kind of kill brings the main view back.
		board.killed = 0;
		psycho = Hittable<psycohold> ("psycho", new Vector3 (0, 0, 5));
		psycho.psyco = psycho.transform.parent.gameObject;
		Bullet ("playerbullet", Vector3.zero, psycho.transform.position);
		Frames (160);
		Assert.True (main.enabled && canvas.enabled && !camera2.enabled);

		HideMainView ();
		// camera2 is switched on so that turning it off can be seen.
		camera2.enabled = true;
		terrace guard = Hittable<terrace> ("terrace", new Vector3 (-5, 0, 5));
		guard.frnd = guard.transform.parent.gameObject;
		GameObject walker = Tagged ("terraceguy", "terraceguy", new Vector3 (10, 0, 0));
		walker.AddComponent<Animation> ();
		walker.AddComponent<clampvalue> ().enabled = false;
		Bullet ("playerbullet", Vector3.zero, guard.transform.position);
		Frames (10);
		Assert.True (guard.frnd.GetComponent<Animation> ().IsPlaying ("death"));
		// The hit turns off the guard's collider as well as playing the body's death animation.
		Assert.False (guard.GetComponent<CapsuleCollider> ().enabled);
		Frames (150);
		Assert.True (main.enabled && canvas.enabled && !camera2.enabled);
		// After 150 frames, the walker's clampvalue is enabled and it plays walk.
		Assert.True (walker.GetComponent<clampvalue> ().enabled && walker.GetComponent<Animation> ().IsPlaying ("walk"));
		Assert.True (guard == null);
		// killed was reset to 0, and then the second psycho and the guard add 1 each, giving 2.
		Assert.Equal (2, board.killed);
	}
}
