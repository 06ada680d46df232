/*
 * One-train switch that can pass or stop a train. With an odd click count, the named train moves
 * from currentPath onto ifPath when it finishes currentPath. With an even count, it is flagged
 * isTrackDstuck there. Parity also sets the arrow animation and the gray/black indicators.
 */
using UnityEngine;

public class SingleTrackChangerWithDestroy : MonoBehaviour {
	
	public string currentPath;
	public string ifPath;
	public string trainName;
	private int Count;
	private MoverScript mvScript;
	private Animator ArrowAnim;

	public GameObject _Black;
	public GameObject _Gray;
	
	// Use this for initialization
	void Start ()
	{
		mvScript = GameObject.Find (trainName).GetComponent <MoverScript> ();
		ArrowAnim = GetComponentInChildren<Animator> ();
		
		_Gray.SetActive (true);
		_Black.SetActive (false);
		
	}
	
	
	
	
	
	
	// Update is called once per frame
	void Update () {
		
		// Count starts at 0 (even), so until the first click the train gets stuck at the end of
		// currentPath. After one click, a fraction of 1.02 becomes 0.02 on ifPath.
		if (Count % 2 == 1 && mvScript.fraction >= 1 && mvScript.pathName == currentPath) {
			mvScript.fraction = mvScript.fraction - 1;
			mvScript.pathName = ifPath;
		}

		if (Count % 2 == 0 && mvScript.fraction >= 1 && mvScript.pathName == currentPath) {

			mvScript.isTrackDstuck = true;
		}
		
		// Indicator state is rewritten every frame from parity.
		if (Count % 2 == 0) {
			ArrowAnim.SetBool ("isChange", false);
			_Gray.SetActive (true);
			_Black.SetActive (false);
		}
		
		if (Count % 2 == 1) {
			ArrowAnim.SetBool ("isChange", true);
			_Gray.SetActive (false);
			_Black.SetActive (true);
		}
		
		
		
		
		
		
		// Each click on this collider flips parity; the path checks above see it on the next
		// frame.
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (collider.Raycast (ray, out hit, 1000f)) {
				Count++;
				
			}
		}
		
	}
}
