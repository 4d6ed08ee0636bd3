using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The base of every test: a cleared engine stand-in and zeroed counters, and a few ways to build
/// and run a scene as the host does.
/// </summary>
public abstract class SceneTest {
	protected SceneTest () {
		Engine.Clear ();
		board.killed = board.headkilled = board.innocent = board.innocent2 = 0;
	}

	protected static T Add<T> (string name) where T : Component, new() {
		return new GameObject (name).AddComponent<T> ();
	}

	protected static GameObject Tagged (string name, string tag, Vector3 position) {
		GameObject g = new GameObject (name);
		g.tag = tag;
		g.transform.position = position;
		return g;
	}

	/// <summary>A bullet with a Rigidbody flying from from towards to at 50 units a second.</summary>
	protected static GameObject Bullet (string tag, Vector3 from, Vector3 to) {
		GameObject bullet = Tagged ("bullet", tag, from);
		bullet.AddComponent<Rigidbody> ().velocity = (to - from).normalized * 50;
		return bullet;
	}

	/// <summary>A citizen as the scripts expect one: animated, with Wander_Girl.</summary>
	protected static GameObject Citizen (Vector3 position) {
		GameObject citizen = Tagged ("citizen", "citizen", position);
		citizen.AddComponent<Animation> ();
		citizen.AddComponent<Wander_Girl> ();
		return citizen;
	}

	protected static void Near (Vector3 expected, Vector3 actual) {
		Assert.True (Vector3.Distance (expected, actual) < 1e-3f, expected + " expected, " + actual + " found");
	}

	protected static void Frames (int count, float dt = 0.02f) {
		for (int i = 0; i < count; i++)
			Engine.RunFrame (dt);
	}

	protected static string SceneName {
		get { return SceneManager.GetActiveScene ().name; }
	}
}
