using UnityEngine;

public class PathExtender : MonoBehaviour {
	public string MovingOnPath ;
	public string MoveToPath ;
	public string trainName ;
	private MoverScript mvScript  ;
	// Use this for initialization
	void Start () {

		// trainName must name a scene object that already has a MoverScript when this Start runs.
		mvScript = GameObject.Find (trainName).GetComponent<MoverScript> ();
	
	}
	
	// Update is called once per frame
	void Update () {
		// When the train reaches the end of MovingOnPath, the overshoot carries onto MoveToPath,
		// so 1.03 becomes 0.03.
		if (mvScript.fraction >= 1 && mvScript.pathName == MovingOnPath) {
			mvScript.fraction = mvScript.fraction - 1 ;
			mvScript.pathName = MoveToPath ;			
		}
	}
}
