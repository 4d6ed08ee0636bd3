/*
 * Checks the walking scripts clampvalue, CharacterWalking and Wander_Girl for path, facing, speed
 * and how each is stopped.
 */
using UnityEngine;
using Xunit;

public class WalkerTests : SceneTest {
	[Fact]
	public void ClampvalueWalksBackAndForthUntilFrozen () {
		clampvalue walker = Add<clampvalue> ("terraceguy");
		// clampvalue walks the diagonal at about 0.94 units a second: (1,0,1) at 1.5 seconds,
		// (2,0,2) at 3 seconds, then back to (1,0,1) facing the other way.
		Frames (75);
		Near (new Vector3 (1, 0, 1), walker.transform.position);
		Near (new Vector3 (1, 0, 1).normalized, walker.transform.forward);
		Frames (75);
		Near (new Vector3 (2, 0, 2), walker.transform.position);
		Frames (76);
		Near (new Vector3 (1, 0, 1), walker.transform.position);
		Near (new Vector3 (-1, 0, -1).normalized, walker.transform.forward);
		// Onfalsecompo freezes it in place for the remaining second.
		walker.Onfalsecompo ();
		Frames (50);
		Near (new Vector3 (1, 0, 1), walker.transform.position);
	}

	[Fact]
	public void CharacterWalkingWalksForwardWhileWalkIsSet () {
		CharacterWalking walker = Add<CharacterWalking> ("bagMan");
		walker.gameObject.AddComponent<Animation> ();
		walker.pathGroup = new GameObject ("path").transform;
		// A 90-degree turn makes forward +x, so one second at 2 units a second ends at (2,0,0)
		// with bagMan_walk playing, and clearing Walk stops it there.
		walker.transform.rotation = Quaternion.Euler (0, 90, 0);
		Frames (50);
		Near (new Vector3 (2, 0, 0), walker.transform.position);
		Assert.True (walker.GetComponent<Animation> ().IsPlaying ("bagMan_walk"));
		walker.Walk = false;
		Frames (50);
		Near (new Vector3 (2, 0, 0), walker.transform.position);
	}

	[Fact]
	public void WanderGirlWalksAtItsSpeedTurnsAndStandsStillWhileDisabled () {
		Wander_Girl girl = Add<Wander_Girl> ("girl");
		girl.speed = 2;
		// At speed 2 the girl covers 2 units straight ahead in one second. By 3.2 seconds she has
		// turned, so she is not at z 6, and disabling her leaves her still.
		Frames (50);
		Near (new Vector3 (0, 0, 2), girl.transform.position);
		Frames (110);
		Assert.NotEqual (Vector3.forward, girl.transform.forward);
		Assert.True (Vector3.Distance (girl.transform.position, new Vector3 (0, 0, 6)) > 0.01f);
		girl.enabled = false;
		Vector3 stopped = girl.transform.position;
		Frames (50);
		Assert.Equal (stopped, girl.transform.position);
	}
}
