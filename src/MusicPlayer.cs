/*
 * Plays a background clip through the first audio source, and stops it only while that same clip
 * is loaded.
 */
using UnityEngine;

public class MusicPlayer : MonoBehaviour {

	public static MusicPlayer mp;

	// aS[0] plays the background track.
	public AudioSource[] aS;
	public AudioClip GameBG;

	void Awake () {
		mp = this;
	}

	public void Play (AudioClip clip) {
		aS [0].clip = clip;
		aS [0].Play ();
	}

	public void StopMusic (AudioClip clip) {
		if (aS [0].clip == clip)
		{
			aS [0].Stop ();
		}
	}
}
