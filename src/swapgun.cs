using UnityEngine;

/// <summary>
/// On the main camera: plays the hit sound when a shot kills.
/// </summary>
public class swapgun : MonoBehaviour {

	public AudioClip hitsound;

	public void collidePlay(){
		GetComponent<AudioSource> ().PlayOneShot (hitsound);
	}
}
