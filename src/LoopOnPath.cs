using UnityEngine;

public class LoopOnPath : MonoBehaviour {
	public MoverScript mvScript  ;
	public string trainOnPath ;
	// Use this for initialization
	void Start () {
		mvScript = gameObject.GetComponent<MoverScript>();
	
	}
	
	// Update is called once per frame
	void Update () {
		// When the train finishes trainOnPath, the overshoot is kept and the same path restarts,
		// so 1.02 becomes 0.02.
		if (mvScript.fraction >= 1 && mvScript.pathName == trainOnPath) {
			mvScript.fraction = mvScript.fraction - 1 ;
			mvScript.pathName = trainOnPath ;			
		}
	
	}
}
