/*
 * Two-way switch for one named train. When the train finishes currentPath, an even click count
 * sends it to ifPath and an odd count to elsePath, carrying any fraction beyond 1. Parity also
 * sets the arrow animation and the gray/black indicators.
 */
using UnityEngine;

public class TrackChanger : MonoBehaviour {
	public string ifPath;
	public string elsePath;
	public string currentPath;
	public string trainName;
	/// <summary>
	/// Count starts at 0, so ifPath is the route until the first click.
	/// </summary>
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
	
		// Example: a fraction of 1.05 on currentPath with Count 2 becomes 0.05 on ifPath.
		if (Count % 2 == 0 && mvScript.fraction >= 1 && mvScript.pathName == currentPath) {
			mvScript.fraction = mvScript.fraction - 1;
			mvScript.pathName = ifPath;
		}
		if (Count % 2 == 1 && mvScript.fraction >= 1 && mvScript.pathName == currentPath) {
			mvScript.fraction = mvScript.fraction - 1;
			mvScript.pathName = elsePath;
		}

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

		
		
		
		
		
		
		// A click on this collider flips the route; the path check uses it on the next frame.
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (collider.Raycast (ray, out hit, 1000f)) {
				Count++;
				
			}
		}
		
	}
}
