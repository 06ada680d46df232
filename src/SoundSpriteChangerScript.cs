/*
 * Sound toggle display. Start loads the saved click counter into CameraRayCastScript's static
 * counter. Each frame after that, an even count shows sprite 0 and unpauses audio, and an odd
 * count shows sprite 1 and pauses it. The count is written back to PlayerPrefs every frame.
 */
using UnityEngine;

public class SoundSpriteChangerScript : MonoBehaviour {

	/// <summary>
	/// Needs at least two sprites: index 0 is shown for sound on and 1 for sound off.
	/// </summary>
	public Sprite[] SoundSprite;
	// Use this for initialization
	void Start () {
		// GetInt returns 0 when the key is missing, so a first run starts even, with sound on.
		CameraRayCastScript.ClickCountOnSoundBtn = PlayerPrefs.GetInt("ClickCounter");
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (CameraRayCastScript.ClickCountOnSoundBtn % 2 == 0) 
		{
			gameObject.GetComponent <SpriteRenderer> ().sprite = SoundSprite [0];
			AudioListener.pause = false;
			PlayerPrefs.SetInt("ClickCounter",CameraRayCastScript.ClickCountOnSoundBtn);
			AudioSourceManagerScript.isSoundOn = true;
		}
		
		if (CameraRayCastScript.ClickCountOnSoundBtn % 2 == 1) 
		{
			gameObject.GetComponent <SpriteRenderer> ().sprite = SoundSprite [1];
			AudioListener.pause = true;
			PlayerPrefs.SetInt("ClickCounter",CameraRayCastScript.ClickCountOnSoundBtn);
			AudioSourceManagerScript.isSoundOn = false;
		}
	}
	
	/// <summary>
	/// On resume this sets the listener unpaused; the next Update pauses it again if the count is
	/// odd.
	/// </summary>
	void OnApplicationPause(bool pauseStatus)
	{
		AudioListener.pause = pauseStatus;
	}
}
