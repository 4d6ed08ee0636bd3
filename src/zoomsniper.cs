/*
 * Drives the sniper view every frame from a slider: its value becomes the main camera's field of
 * view and decides the gun's position and the scope overlay. The gun moved is picked by the saved
 * PlayerPrefs key "gun" (0 to 3); other values move no gun. The other public methods switch
 * between the main and pause canvases, set Time.timeScale, load the playarea or splash scene and
 * start or stop music through the Sound object's BGSound.
 */
using UnityEngine;
using UnityEngine.UI;

public class zoomsniper : MonoBehaviour {

	public Slider sld;
	public Camera maincam;
	public RawImage scope;
	public GameObject[] gun;
	public Canvas pausecan;
	public Canvas maincan;
	public AudioSource bg;

	void Start () {
		Debug.LogError ("狙击  zoomsniper  Start");
		GameObject sounds = GameObject.Find ("Sound");
		if (sounds) {
			sounds.GetComponent<BGSound> ().StopSplashBG ();
			sounds.GetComponent<AudioListener> ().enabled = false;
			
		}
	}
	void Update () {
	
		zoominout ();

	}
	public void zoominout(){
		// A value of exactly 60 counts as unzoomed: the gun sits in view and the scope is hidden;
		// any other value, such as 30, moves the gun out to x = 3.6 and shows the scope.
		if (sld.value == 60) {
			if (PlayerPrefs.GetInt ("gun")==0) {
				gun[0].transform.localPosition = new Vector3 (0.256f, -0.286f, 0.881f);
			}else if(PlayerPrefs.GetInt ("gun")==1){
				gun[1].transform.localPosition = new Vector3 (0.348f, -0.325f, 0.939f);
			}else if(PlayerPrefs.GetInt ("gun")==2){
				gun[2].transform.localPosition = new Vector3 (0.29f, -0.34f, 1.09f);
			}else if(PlayerPrefs.GetInt ("gun")==3){
				gun[3].transform.localPosition = new Vector3 (0.248f, -0.344f, 0.896f);
			}
			scope.enabled=false;
		} else
		{
			if (PlayerPrefs.GetInt ("gun")==0) {
				gun[0].transform.localPosition = new Vector3 (3.6f, -0.286f, 0.881f);
			}else if(PlayerPrefs.GetInt ("gun")==1){
				gun[1].transform.localPosition = new Vector3 (3.6f, -0.325f, 0.939f);
			}else if(PlayerPrefs.GetInt ("gun")==2){
				gun[2].transform.localPosition = new Vector3 (3.6f, -0.34f, 1.09f);
			}else if(PlayerPrefs.GetInt ("gun")==3){
				gun[3].transform.localPosition = new Vector3 (3.6f, -0.344f, 0.896f);
			}
			scope.enabled=true;
		}
		maincam.fieldOfView = sld.value;

	}
	public void pause(){
		Time.timeScale = 1.0f;
		Application.LoadLevel ("playarea");
	}
	public void pausebt(){
		// Time scale 0 stops physics and timed waits while paused; resume, pause, restart and quit
		// each set it back to 1.
		Time.timeScale = 0.0f;
		maincan.enabled = false;
		pausecan.enabled = true;

		GameObject sounds = GameObject.Find ("Sound");
		if (sounds) {
			sounds.GetComponent<BGSound> ().StopSplashBG ();
			sounds.GetComponent<BGSound> ().StopPlayBG ();
		}
	}
	public void resume(){
		Time.timeScale = 1.0f;
		pausecan.enabled = false;
		maincan.enabled = true;
		GameObject sounds = GameObject.Find ("Sound");
		if (sounds) {
			sounds.GetComponent<BGSound> ().StopSplashBG ();
			sounds.GetComponent<BGSound> ().StartPlayBG ();
		}
	}
	public void restart(){
		Time.timeScale = 1.0f;
		Application.LoadLevel ("playarea");
	}
	public void quit(){
		Time.timeScale = 1.0f;
		Application.LoadLevel ("splash");
	}
	public void stopbg(){
		bg.Stop();
	}
}
