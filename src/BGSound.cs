/*
 * Keeps one persistent audio player across scene loads and plays splash music, gameplay music and
 * a button sound on request.
 */
using UnityEngine;

public class BGSound : MonoBehaviour {

	private static BGSound instance = null;
	public static BGSound Instance
	{
		get { return instance; }
	}

	public AudioSource BTSound;
	public AudioSource SplashMusic;
	public AudioSource PlayAreaMusic;

	void Awake()
	{
		// A second copy, such as one from reloading a scene that holds this object, destroys
		// itself so the first instance stays the one in use.
		if (instance != null && instance != this)
		{
			Destroy(this.gameObject);
			return;
		}
		else
		{
			instance = this;
		}
		DontDestroyOnLoad(this.gameObject);

	}
	public void StartSplashBG(){
		SplashMusic.Play ();

	}
	public void StopSplashBG(){
		SplashMusic.Stop ();
	}
	public void StartPlayBG(){
		// PlayerPrefs.GetInt returns 0 for a missing key, so music and the button sound play until
		// the key is set to something other than 0.
		if (PlayerPrefs.GetInt ("music") == 0) {
			PlayAreaMusic.Play ();
		}
	}
	public void StopPlayBG(){
		PlayAreaMusic.Stop ();
	}
	public void btSoundstart(){
		if (PlayerPrefs.GetInt ("audio") == 0) {
			BTSound.Play ();
		}
	}
}
