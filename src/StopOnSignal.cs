/*
 * Clickable signal for one named train on one path. A click while the train is on signalOnPath,
 * after the ready button has set isReady, arms the signal and increments clickCount. While armed,
 * an even count sets the train's fractionStop true with green lights. An odd count sets it false
 * with red lights for countToWait frames, then returns to green and zeroes both counters. The
 * train passing the signal in the direction picked by the axis flags disarms it.
 */
using UnityEngine;

public class StopOnSignal : MonoBehaviour {

	public string signalOnPath;
	public string trainName;
	/// <summary>
	/// count counts the frames spent in the red state; both fields are public but hidden in the
	/// Inspector.
	/// </summary>
	[HideInInspector]public int clickCount;
	[HideInInspector]public int count;
	public int countToWait;
	private MoverScript mvScript;
	private GameObject FollowerTrain;

	/// <summary>
	/// The four axis flags choose which comparison of train and signal position disarms the signal;
	/// more than one may be set.
	/// </summary>
	public bool isLessX;

	public bool isGraterX;

	public bool isLessZ;

	public bool isGraterZ;

	private bool isSignalCrossed;

	public GameObject redlight;
	public GameObject greenLight;

	public GameObject _Green;
	public GameObject _Red;

	public static bool isForStoneMines;
	// Use this for initialization
	void Start ()
	{
		mvScript = GameObject.Find (trainName).GetComponent <MoverScript> ();
		FollowerTrain = GameObject.Find (trainName);


		isSignalCrossed = false;
		greenLight.SetActive (true);
		redlight.SetActive (false);

		_Green.SetActive (true);
		_Red.SetActive (false);

		isForStoneMines = true;
	}
	
	
	
	
	
	
	// Update is called once per frame
	void Update () {
		// With isLessX, the signal disarms once the train's x reaches or passes the signal's x.
		// The next three checks do the same for a lower x and for z.
		if (FollowerTrain.transform.position.x >= this.gameObject.transform.position.x && 
		    this.isLessX && mvScript.pathName == signalOnPath) {
			isSignalCrossed = false;

		}

		if (FollowerTrain.transform.position.x <= this.gameObject.transform.position.x && 
		    this.isGraterX && mvScript.pathName == signalOnPath) {
			isSignalCrossed = false;
						
		}

		if (FollowerTrain.transform.position.z >= this.gameObject.transform.position.z && 
		    this.isLessZ && mvScript.pathName == signalOnPath) {
			isSignalCrossed = false;
			
		}

		if (FollowerTrain.transform.position.z <= this.gameObject.transform.position.z && 
		    this.isGraterZ && mvScript.pathName == signalOnPath) {
			isSignalCrossed = false;
			
		}
		
		if (isSignalCrossed) {
			// Each armed frame with even parity zeroes count, so the red timer starts fresh after
			// the next click.
			if (clickCount % 2 == 0 && mvScript.pathName == signalOnPath) {
				mvScript.fractionStop = true; 
				count = 0;

				greenLight.SetActive (true);
				redlight.SetActive (false);
				_Green.SetActive (true);
				_Red.SetActive (false);

			}
			if (clickCount % 2 == 1 && mvScript.pathName == signalOnPath) {
				mvScript.fractionStop = false;

				greenLight.SetActive (false);
				redlight.SetActive (true);
				_Green.SetActive (false);
				_Red.SetActive (true);

				// Example with countToWait 3: red on the frames where count is 0, 1 and 2; on the
				// fourth frame the state reverts to green within that frame, and the increment
				// below leaves count at 1 until the next even frame clears it.
				if (count >= countToWait) {
					mvScript.fractionStop = true;

					greenLight.SetActive (true);
					redlight.SetActive (false);
					_Green.SetActive (true);
					_Red.SetActive (false);

					clickCount = 0;
					count = 0;
				}
				count++;
			
			}
			}
		
		
		
		
		// Clicks before isReady is set, or while the train is on another path, are ignored.
		if (Input.GetMouseButtonDown (0) && (mvScript.pathName == signalOnPath) && ReadyScriptOnLevelLoad.isReady) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (collider.Raycast (ray, out hit, 1000f)) {
				isSignalCrossed = true;
				
				clickCount ++;
				
			}
		}
		
	}
}
