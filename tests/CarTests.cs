/*
 * Builds a Car1 with four wheel colliders and a two-node path, then moves it by hand between
 * frames. The tests check the steering, torque and brake values the car writes, its return to the
 * start when stuck, and its stop at a target.
 */
using UnityEngine;
using Xunit;

public class CarTests : SceneTest {
	static Car1 Car () {
		GameObject car = new GameObject ("car");
		Car1 ai = car.AddComponent<Car1> ();
		ai.MyCarRB = car.AddComponent<Rigidbody> ();
		ai.MyCarRB.isKinematic = true;
		WheelCollider[] wheels = new WheelCollider[4];
		for (int i = 0; i < 4; i++) {
			GameObject wheel = new GameObject ("wheel" + i);
			wheel.transform.parent = car.transform;
			wheels [i] = wheel.AddComponent<WheelCollider> ();
		}
		ai.FrontLeftWheel = wheels [0];
		ai.FrontRightWheel = wheels [1];
		ai.RearLeftWheel = wheels [2];
		ai.RearRightWheel = wheels [3];
		ai.pathGroup = new GameObject ("path").transform;
		// The nodes go under the path group in order, first (3, 0, 4) and then (0, 0, 10), each
		// named node and left untagged.
		foreach (Vector3 node in new[] { new Vector3 (3, 0, 4), new Vector3 (0, 0, 10) })
			Tagged ("node", "Untagged", node).transform.parent = ai.pathGroup;
		return ai;
	}

	[Fact]
	public void TheCarSteersToEachNodeInTurnAndDrivesBelowItsTopSpeed () {
		Car1 car = Car ();
		Frames (1);
		// At the origin facing +z, the first node lies at (3, 0, 4), and 50 * 3 / 5 gives the
		// asserted steer angle of 30.
		Assert.Equal (30, car.FrontLeftWheel.steerAngle, 3);
		Assert.Equal (30, car.FrontRightWheel.steerAngle, 3);
		Assert.Equal (150, car.RearLeftWheel.motorTorque);
		Assert.Equal (0, car.RearRightWheel.brakeTorque);
		car.MyCarRB.velocity = new Vector3 (0, 0, 2);
		Frames (1);
		// At a speed of 2, the rear wheels get motor torque -1 and brake torque 20, instead of 150
		// and 0.
		Assert.Equal (-1, car.RearRightWheel.motorTorque);
		Assert.Equal (20, car.RearLeftWheel.brakeTorque);
		car.transform.position = new Vector3 (3, 0, 3.6f);
		Frames (2);
		// Standing 0.4 from the first node, the car steers for the second one: the offset (-3, 0,
		// 6.4) gives 50 * -3 / 7.07, about -21.2.
		Assert.Equal (50 * -3 / new Vector3 (-3, 0, 6.4f).magnitude, car.FrontLeftWheel.steerAngle, 3);
		car.transform.position = new Vector3 (0, 0, 10);
		Frames (2);
		// At the second node the car steers back to the first: the offset (3, 0, -6) gives about
		// 22.4.
		Assert.Equal (50 * 3 / new Vector3 (3, 0, -6).magnitude, car.FrontLeftWheel.steerAngle, 3);
	}

	[Fact]
	public void ACarThatHasNotMovedForTenSecondsGoesBackToItsStart () {
		Car1 car = Car ();
		car.transform.rotation = Quaternion.Euler (0, 45, 0);
		// The first frame is taken at the origin with a 45 degree turn; the car is then moved and
		// turned by hand.
		Frames (1);
		car.transform.position = new Vector3 (1, 0, 1);
		car.transform.rotation = Quaternion.identity;
		Frames (100, 0.1f);
		// After 100 frames at 0.1, the car is still where it was put.
		Near (new Vector3 (1, 0, 1), car.transform.position);
		Frames (100, 0.1f);
		// After 100 more, it is back at the origin and faces as it did on the first frame.
		Near (Vector3.zero, car.transform.position);
		Near (Quaternion.Euler (0, 45, 0) * Vector3.forward, car.transform.forward);
	}

	[Fact]
	public void AtTheTargetTheCarStopsDropsOneEnemyAndDrivesOn () {
		Car1 car = Car ();
		car.gameObject.AddComponent<handelcar> ();
		car.MyCarRB.isKinematic = false;
		Tagged ("target", "target", new Vector3 (0, 0, 1.5f));
		Frames (1);
		// With a target 1.5 ahead, one frame is enough to stop the car and make its rigidbody
		// kinematic.
		Assert.False (car.enabled);
		Assert.True (car.MyCarRB.isKinematic);
		GameObject enemy = GameObject.Find ("enemy3(Clone)");
		// The single enemy3 clone is placed at (0, 0, 1), facing +x.
		Assert.Equal (new Vector3 (0, 0, 1), enemy.transform.position);
		Near (Vector3.right, enemy.transform.forward);
		Frames (140);
		Assert.False (car.enabled);
		Frames (20);
		// The car stays stopped through frame 141 and drives on again, no longer kinematic, by
		// frame 161.
		Assert.True (car.enabled && !car.MyCarRB.isKinematic);
		// Clones are gathered through the Untagged tag and filtered by name; exactly one means the
		// stop dropped a single enemy.
		Assert.Single (System.Array.FindAll (GameObject.FindGameObjectsWithTag ("Untagged"), g => g.name == "enemy3(Clone)"));
	}
}
