/*
 * Runs the two aiming scripts for a few frames under set mouse axes or touches, then checks the
 * local Euler angles left on the turned object. Angles are read back through the Quaternion stub,
 * which keeps them in 0..360.
 */
using UnityEngine;
using Xunit;

public class AimingTests : SceneTest {
	[Fact]
	public void MouseLookTurnsByTheAxesWithPitchClamped () {
		MouseLook look = Add<MouseLook> ("camera");
		Rigidbody body = look.gameObject.AddComponent<Rigidbody> ();
		Input.SetAxis ("Mouse X", 1);
		Input.SetAxis ("Mouse Y", 2);
		Frames (1);
		Assert.True (body.freezeRotation);
		// One frame with Mouse X 1 and Mouse Y 2 gives yaw 15 and pitch -30, and -30 reads back as
		// 330.
		Near (new Vector3 (330, 15, 0), look.transform.localEulerAngles);
		Frames (2);
		// Two more frames bring yaw to 45, but pitch stops at 300 (that is, -60) instead of going
		// on to -90.
		Near (new Vector3 (300, 45, 0), look.transform.localEulerAngles);
		look.axes = MouseLook.RotationAxes.MouseY;
		Input.SetAxis ("Mouse Y", -10);
		Frames (1);
		// With only the MouseY axis, Mouse Y -10 would move pitch from -60 to 90 in one frame; it
		// stops at 60, and yaw stays 45.
		Near (new Vector3 (60, 45, 0), look.transform.localEulerAngles);
		look.axes = MouseLook.RotationAxes.MouseX;
		look.transform.localEulerAngles = new Vector3 (0, 45, 0);
		Frames (1);
		// Yaw, reset by hand to 45, gains 15 from Mouse X 1, while the Mouse Y value still set is
		// ignored under MouseX.
		Near (new Vector3 (0, 60, 0), look.transform.localEulerAngles);
	}

	[Fact]
	public void ADragOutsideTheControlsTurnsTheRifle () {
		rotateobject rifle = Add<rotateobject> ("rifle");
		rifle.maincamera = Add<Camera> ("Main Camera");
		Input.SetTouches (new Touch { phase = TouchPhase.Moved, position = new Vector2 (1500, 700), deltaPosition = new Vector2 (10, 0) });
		Frames (1);
		// A 10 pixel drag to the right at (1500, 700) turns the rifle by 6 degrees of yaw in one
		// frame.
		Assert.Equal (6, rifle.transform.localEulerAngles.y, 3);
		rifle.maincamera.fieldOfView = 30;
		Frames (1);
		// With a field of view of 30, the same drag adds only 0.6 degrees.
		Assert.Equal (6.6, rifle.transform.localEulerAngles.y, 3);
		Input.SetTouches (new Touch { phase = TouchPhase.Moved, position = new Vector2 (1500, 300), deltaPosition = new Vector2 (10, 0) });
		Frames (1);
		// A drag at (1500, 300) leaves the yaw as it was.
		Assert.Equal (6.6, rifle.transform.localEulerAngles.y, 3);
		rifle.maincamera.fieldOfView = 60;
		Input.SetTouches (new Touch { phase = TouchPhase.Stationary }, new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2 (0, -10) });
		Frames (1);
		// The stationary first touch is passed over, and the second, moved 10 pixels down at a
		// field of view of 60, gives pitch 5.
		Assert.Equal (5, rifle.transform.localEulerAngles.x, 3);
	}
}
