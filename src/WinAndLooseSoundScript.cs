using UnityEngine; 

public class WinAndLooseSoundScript : MonoBehaviour {
	
	public AudioClip WinClip;
	public AudioClip LooseClip;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnWin() {
		
		// Needs an AudioSource here. PlayOneShot layers over sounds already playing.
		audio.PlayOneShot(WinClip);
	}
	
	public void OnLoose() {
		
		audio.PlayOneShot(LooseClip);
	}
}
