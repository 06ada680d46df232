/*
 * Clickable switch shared by two trains. Each click on its collider flips Count's parity. Even
 * parity lets the red train pass onto NextPath and flags the green train as stuck at the end of
 * its path; odd parity does the reverse. Parity also drives the arrow animation and the gray/black
 * indicator objects.
 */
using UnityEngine;

public class ReverseTrackChanger : MonoBehaviour {

	public string GreenTrain;
	public string RedTrain;

	public string CurrentRedPath;
	public string CurrentGreenPath;
	public string NextPath;
	
	/// <summary>
	/// Count starts at 0 and only increases; only its parity is used.
	/// </summary>
	private int Count;
	private MoverScript mvRedScript;
	private MoverScript mvGreenScript;

	private GameObject RTrain;
	private GameObject GTrain;
	private Animator ArrowAnim;

	public GameObject _Black;
	public GameObject _Gray;
	
	// Use this for initialization
	void Start ()
	{
		// Both names must match objects in the scene, since GetComponent is called on what Find
		// returns.
		RTrain = GameObject.Find (RedTrain);
		GTrain = GameObject.Find(GreenTrain);

		mvRedScript = RTrain.GetComponent <MoverScript> ();
		mvGreenScript = GTrain.GetComponent <MoverScript> ();
		ArrowAnim = GetComponentInChildren<Animator> ();
		
		_Gray.SetActive (true);
		_Black.SetActive (false);
		
	}
	
	
	
	
	
	
	// Update is called once per frame
	void Update () {

		// A fraction of 1 or more on CurrentRedPath hands the red train to NextPath and keeps the
		// overshoot, e.g. 1.04 becomes 0.04.
		if (Count % 2 == 0 && mvRedScript.fraction >= 1 && mvRedScript.pathName == CurrentRedPath) {
			mvRedScript.fraction = mvRedScript.fraction - 1;
			mvRedScript.pathName = NextPath;
		}
		// With the same parity rule inverted for the green train below, one train can continue and
		// the other is flagged isTrackDstuck for each parity.
		if (Count % 2 == 1 && mvRedScript.fraction >= 1 && mvRedScript.pathName == CurrentRedPath) {

			mvRedScript.isTrackDstuck = true;
		}
		if (Count % 2 == 1 && mvGreenScript.fraction >= 1 && mvGreenScript.pathName == CurrentGreenPath) {
			mvGreenScript.fraction = mvGreenScript.fraction - 1;
			mvGreenScript.pathName = NextPath;
		}
		if (Count % 2 == 0 && mvGreenScript.fraction >= 1 && mvGreenScript.pathName == CurrentGreenPath) {

			mvGreenScript.isTrackDstuck = true;
		}

		
		// The indicators are re-applied every frame from parity, not only when a click happens.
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
		
		
		
		
		
		
		// The click is handled after the path checks, so a new parity takes effect on the next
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
