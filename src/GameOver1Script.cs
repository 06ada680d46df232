using UnityEngine;

public class GameOver1Script : MonoBehaviour {
	public GameObject Gover;
	// Use this for initialization
	void Start () {
		// The game over object is hidden at start, so something else must activate it.
		this.Gover.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
