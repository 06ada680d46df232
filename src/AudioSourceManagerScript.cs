using UnityEngine;

/// <summary>
/// Sits on the main camera beside the level's running sound. isSoundOn holds the player's sound
/// setting; Play starts or resumes the sound and Pause pauses it.
/// </summary>
public class AudioSourceManagerScript : MonoBehaviour {
	public static bool isSoundOn;

	public void Play () {
		audio.Play ();
	}

	public void Pause () {
		audio.Pause ();
	}
}
