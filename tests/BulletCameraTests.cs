/*
 * Checks that FollowBulet keeps the main camera on until a bullet exists. After that it switches
 * to its own camera and closes in on a point 0.2 above the bullet.
 */
using UnityEngine;
using Xunit;

public class BulletCameraTests : SceneTest {
	[Fact]
	public void TheBulletCameraTakesOverAndClosesInOnTheBullet () {
		FollowBulet follow = Add<FollowBulet> ("camera2");
		Camera camera2 = follow.gameObject.AddComponent<Camera> ();
		camera2.enabled = false;
		follow.maincam = Add<Camera> ("Main Camera");
		follow.maincan = Add<Canvas> ("maincanvas");
		// Two frames with no bullet leave the main camera on and camera2 off.
		Frames (2);
		Assert.True (follow.maincam.enabled && !camera2.enabled);

		GameObject prefab = (GameObject)Resources.Load ("realbullet");
		Object.Instantiate (prefab, new Vector3 (0, 0, 10), Quaternion.identity);
		Frames (1);
		Assert.True (camera2.enabled && !follow.maincam.enabled && !follow.maincan.enabled);
		// After one frame the camera is 0.07 of the way from the origin to (0, 0.2, 10), facing
		// the bullet. Assert.Equal compares these Vector3 values exactly, through Equals.
		Vector3 position = new Vector3 (0, 0.2f, 10) * 0.07f;
		Assert.Equal (position, follow.transform.position);
		Assert.Equal ((new Vector3 (0, 0, 10) - position).normalized, follow.transform.forward);
		// After 100 more frames, the camera is within 0.01 of that point.
		Frames (100);
		Assert.True (Vector3.Distance (follow.transform.position, new Vector3 (0, 0.2f, 10)) < 0.01f);
	}
}
