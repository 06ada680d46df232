using UnityEngine;

public class ModelRotation : MonoBehaviour {

	public int SpineSpeed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// SpineSpeed is in degrees per second about Y. Scaling by deltaTime keeps the rate
		// independent of frame rate.
		transform.Rotate (0, SpineSpeed * Time.deltaTime, 0);
	
	}
}
