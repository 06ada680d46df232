using UnityEngine;

/// <summary>
/// Sits on the main camera beside the level's running sound. isSoundOn holds the player's sound
/// setting; isPlaying starts or resumes the sound and isPaused pauses it.
/// </summary>
public class AudioSourceManagerScript : MonoBehaviour {
	public static bool isSoundOn;

	public void isPlaying () {
		audio.Play ();
	}

	public void isPaused () {
		audio.Pause ();
	}
}
