/*
 * Loads the scene named by levelName when a tap on this object's collider ends near where it
 * began, so drags are ignored.
 */
using UnityEngine;

public class LevelLoaderScript: MonoBehaviour {
	private Vector3 clickPos1 ;
	private Vector3 clickPos2 ;
	private Vector3 clickPosDiff ;
	public string levelName;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		 if (Input.GetMouseButtonDown (0)) {
			clickPos1 = Camera.main.ScreenToViewportPoint (Input.mousePosition) ;
		
			
		}

		 	if (Input.GetMouseButtonUp(0))
		 	{
				clickPos2 = Camera.main.ScreenToViewportPoint (Input.mousePosition) ;
				clickPosDiff = (clickPos1-clickPos2) ;
				Ray myray = Camera.main.ScreenPointToRay (Input.mousePosition);
				RaycastHit hit ;
		 		// Offsets are in viewport units, so press and release may differ by at most 0.3 of
		 		// the screen width and height; a 0.2 drift loads, a 0.35 drift does not.
		 		if (collider.Raycast (myray, out hit, 1000f)&& ( ((clickPosDiff.x <= 0.3f) && (clickPosDiff.x >= -0.3f)) && ((clickPosDiff.y <= 0.3f) && (clickPosDiff.y >= -0.3f) ) )) {
					Application.LoadLevel(levelName);	
		 		}
			 }

	}
}
