/*
 * Slides three era model panels in and out. Each panel starts at x 20; while its On flag is set it
 * eases toward x 0, and while its Off flag is set it eases back to x 20. Start clears all six
 * static flags.
 */
using UnityEngine;

public class ModelSelectorPageSlide : MonoBehaviour {

	Vector3 startPos, endPos;

	public static bool isEra1ModelSelectedOn;

	public static bool isEra2ModelSelectedOn;

	public static bool isEra3ModelSelectedOn;

	public static bool isEra1ModelSelectedOff;
	
	public static bool isEra2ModelSelectedOff;
	
	public static bool isEra3ModelSelectedOff;
	public GameObject Era1Object;
	public GameObject Era2Object;
	public GameObject Era3Object;

	// Use this for initialization
	void Start () {
		startPos = new Vector3 (20f, 1f,0);
		endPos = new Vector3 (0f, 1f, 0);
		isEra1ModelSelectedOn = false;
		isEra2ModelSelectedOn = false;
		isEra3ModelSelectedOn = false;
		isEra1ModelSelectedOff = false;
		isEra2ModelSelectedOff = false;
		isEra3ModelSelectedOff = false;
		Era1Object.transform.position = startPos;
		Era2Object.transform.position = startPos;
		Era3Object.transform.position = startPos;

	
	}
	
	// Update is called once per frame
	void Update () {
		if (isEra1ModelSelectedOn==true) {
			// Each frame covers 5% of the remaining gap, so a panel 20 units away is 19 away after
			// one frame and about 7.2 away after 20 frames; it approaches the target without ever
			// landing on it exactly.
			Era1Object.transform.position=Vector3.Lerp(Era1Object.transform.position, endPos, 0.05f);		
		}
		if (isEra1ModelSelectedOff==true) {
			Era1Object.transform.position=Vector3.Lerp(Era1Object.transform.position, startPos, 0.05f);		
		}


		if (isEra2ModelSelectedOn==true) {
			Era2Object.transform.position=Vector3.Lerp(Era2Object.transform.position, endPos, 0.05f);		
		}
		if (isEra2ModelSelectedOff==true) {
			Era2Object.transform.position=Vector3.Lerp(Era2Object.transform.position, startPos, 0.05f);		
		}


		if (isEra3ModelSelectedOn==true) {
			Era3Object.transform.position=Vector3.Lerp(Era3Object.transform.position, endPos, 0.05f);		
		}
		if (isEra3ModelSelectedOff==true) {
			Era3Object.transform.position=Vector3.Lerp(Era3Object.transform.position, startPos, 0.05f);		
		}


	}
}
