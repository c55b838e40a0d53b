/*
 * Plays clips once through this object's audio source; Awake makes it reachable as instance.
 */
using UnityEngine;

public class SfxPlayer : MonoBehaviour {

	public static SfxPlayer instance;

	public AudioClip slap;
	public AudioClip LaughFace;

	void Awake () {
		instance = this;
	}

	public void playSound (AudioClip clip) {
		GetComponent<AudioSource> ().PlayOneShot (clip);
	}
}
