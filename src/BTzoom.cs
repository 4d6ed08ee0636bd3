/*
 * Handles a scope zoom toggle and the pause controls. The zoom button switches the shared zoomOn
 * flag and starts a coroutine that steps both cameras' field of view between 60 and 15 degrees,
 * showing the scope image while zoomed. The pause and play handlers switch the pause canvas and
 * the global Time.timeScale, and exit restores normal time before loading the gun selection scene.
 */
using System.Collections;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class BTzoom : MonoBehaviour {
	/// <summary>
	/// Static, so it is shared by every BTzoom. Start clears it, as it resets the cameras to 60.
	/// </summary>
	public static bool zoomOn = false;

	public Camera BuletFolowCam;
	public Camera NormalCam;
	int j = 0;
	public RawImage MyScope;

	public GameObject sniper1;


	public Canvas pause;

	public GameObject map1;
	public GameObject map2;

	public GameObject boat;
	public Material Sunny2;
	public Canvas levelcomplited;

	float smooth = 5f;
	float tiltAngle = 70f;


	void Start () {

		zoomOn = false;
		NormalCam.enabled = true;
		NormalCam.fieldOfView = 60.0f;
		BuletFolowCam.fieldOfView = 60.0f;
	}
	/// <summary>
	/// The coroutines are started by name, so renaming ZoomIn or ZoomOut without updating these
	/// strings stops the zoom from running.
	/// </summary>
	public void BTZoomPressed(){
		if (zoomOn) {
			zoomOn = false;
			StartCoroutine ("ZoomOut");
		} else {
			zoomOn = true;
			StartCoroutine ("ZoomIn");
		}
	}
	/// <summary>
	/// Steps the field of view 60, 40, 35, 30, 25, 20, 15 with a short wait between steps.
	/// WaitForSeconds runs on scaled time, so the steps stall while Time.timeScale is 0.
	/// </summary>
	IEnumerator ZoomIn(){
			float waitTime = 0.01f;
		MyScope.enabled = true;
			NormalCam.fieldOfView = 60.0f;
			BuletFolowCam.fieldOfView = 60.0f;
			yield return new WaitForSeconds (waitTime);
			NormalCam.fieldOfView = 40.0f;
			BuletFolowCam.fieldOfView = 40.0f;

			yield return new WaitForSeconds (waitTime);
			NormalCam.fieldOfView = 35.0f;
			BuletFolowCam.fieldOfView = 35.0f;
			yield return new WaitForSeconds (waitTime);
			NormalCam.fieldOfView = 30.0f;
			BuletFolowCam.fieldOfView = 30.0f;
			yield return new WaitForSeconds (waitTime);
			NormalCam.fieldOfView = 25.0f;
			BuletFolowCam.fieldOfView = 25.0f;
			yield return new WaitForSeconds (waitTime);
			NormalCam.fieldOfView = 20.0f;
			BuletFolowCam.fieldOfView = 20.0f;
			yield return new WaitForSeconds (waitTime);
			NormalCam.fieldOfView = 15.0f;
			BuletFolowCam.fieldOfView = 15.0f;

		
	}
	/// <summary>
	/// Runs the ZoomIn steps in reverse, from 15 back to 60, and hides the scope image at the start
	/// rather than at the end.
	/// </summary>
	IEnumerator ZoomOut(){
		float waitTime = 0.01f;
		MyScope.enabled = false;
		NormalCam.fieldOfView = 15.0f;
		BuletFolowCam.fieldOfView = 15.0f;
		yield return new WaitForSeconds (waitTime);
		NormalCam.fieldOfView = 20.0f;
		BuletFolowCam.fieldOfView = 20.0f;

		yield return new WaitForSeconds (waitTime);
		NormalCam.fieldOfView = 25.0f;
		BuletFolowCam.fieldOfView = 25.0f;
		yield return new WaitForSeconds (waitTime);
		NormalCam.fieldOfView = 30.0f;
		BuletFolowCam.fieldOfView = 30.0f;
		yield return new WaitForSeconds (waitTime);
		NormalCam.fieldOfView = 35.0f;
		BuletFolowCam.fieldOfView = 35.0f;
		yield return new WaitForSeconds (waitTime);
		NormalCam.fieldOfView = 40.0f;
		BuletFolowCam.fieldOfView = 40.0f;
		yield return new WaitForSeconds (waitTime);
		NormalCam.fieldOfView = 60.0f;
		BuletFolowCam.fieldOfView = 60.0f;



	}
	IEnumerator DisplayAds(){
		yield return new WaitForSeconds (0.5f);
	}
	public void BT_home(){
	}
	/// <summary>
	/// Time.timeScale is checked first, so pressing pause while already paused does nothing.
	/// </summary>
	public void PausePlayClick(){
		if (Time.timeScale>0) {
			pause.enabled = true;
			Time.timeScale = 0;
		} 
	}
	public void PlayClick(){
		pause.enabled = false;
		Time.timeScale = 1;
	}
	/// <summary>
	/// Time.timeScale is global and carries over scene loads, so it is set back to 1 here;
	/// otherwise the loaded scene would stay frozen.
	/// </summary>
	public void exit(){
		pause.enabled=false;
		Time.timeScale = 1;
		SceneManager.LoadScene ("choosegun");
	}

}
