using UnityEngine;

public class StarAnimationParticleEventEvent : MonoBehaviour {

	public GameObject Partic;
	// Use this for initialization
	void Start () {
		// The particles stay hidden until OnComplete is called.
		Partic.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnComplete()
	{
		Partic.SetActive (true);
	}
}
