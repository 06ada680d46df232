/*
 * Switches where trains go at a junction: when a red or green train finishes CurrentPath, it
 * continues on NextPath1 if Count is even or NextPath2 if odd. Clicking this object's collider
 * increments Count, flipping the choice. The arrow animator and the Gray/Black objects are updated
 * every frame to show the current parity.
 */
using UnityEngine;

public class DoubleTrainTrackChanger : MonoBehaviour {
	public string GreenTrain;
	public string RedTrain;
	public string CurrentPath;
	public string NextPath1;
	public string NextPath2;
	/// <summary>
	/// Starts at 0, so NextPath1 is the initial route.
	/// </summary>
	int  Count;
	private MoverScript mvRedScript;
	private MoverScript mvGreenScript;
	private GameObject RTrain;
	private GameObject GTrain;
	public GameObject _Black;
	public GameObject _Gray;
	private Animator ArrowAnim;

	// Use this for initialization
	void Start () {
	// Trains are looked up by the names set in the inspector; GameObject.Find returns null if no
	// object has that name.
	RTrain=GameObject.Find(RedTrain);
	GTrain=GameObject.Find (GreenTrain);
	mvRedScript=RTrain.GetComponent<MoverScript>();
	mvGreenScript=GTrain.GetComponent<MoverScript>();
	ArrowAnim=this.GetComponentInChildren<Animator>();

	_Gray.SetActive(true);
	_Black.SetActive(false);
}
	// Update is called once per frame
	void Update () {

		// Subtracting 1 rather than zeroing carries any overshoot onto the new path: a fraction of
		// 1.03 becomes 0.03 on NextPath1.
		if (Count%2 == 0 && mvRedScript.fraction >=1.0f && mvRedScript.pathName==CurrentPath) {
						mvRedScript.fraction= mvRedScript.fraction-1;
						mvRedScript.pathName=NextPath1;
						
				}
				if (Count%2 == 1 && mvRedScript.fraction >=1.0f && mvRedScript.pathName==CurrentPath) {
						mvRedScript.fraction= mvRedScript.fraction-1.0f;
						mvRedScript.pathName=NextPath2;
				}
		// The green train is handled by the same rules, independently of the red one.
		if (Count%2 == 0 && mvGreenScript.fraction >=1.0f && mvGreenScript.pathName==CurrentPath ) {
						mvGreenScript.fraction= mvGreenScript.fraction-1.0f;
						mvGreenScript.pathName=NextPath1;
				
				}
				if(Count%2 == 1 && mvGreenScript.fraction >=1.0f && mvGreenScript.pathName==CurrentPath ){
						mvGreenScript.fraction= mvGreenScript.fraction-1.0f;
						mvGreenScript.pathName=NextPath2;
				}
				// Visuals are set every frame from parity: even shows Gray with isChange false,
				// odd shows Black with isChange true.
				if (Count%2 == 0) {
						ArrowAnim.SetBool ("isChange", false);
						_Gray.SetActive (true);
						_Black.SetActive (false);
				}
				if (Count%2 == 1) {
						ArrowAnim.SetBool ("isChange", true);
						_Gray.SetActive (false);
						_Black.SetActive (true);
				}
				
				if (Input.GetMouseButtonDown (0)) {
						Ray r = Camera.main.ScreenPointToRay (Input.mousePosition);
						RaycastHit hit;
						// Only clicks on this object's own collider count, so one click toggles
						// the route once.
						if(this.collider.Raycast( r, out hit, 1000.0f)){
								Count++;
						}
				}
	}
}
