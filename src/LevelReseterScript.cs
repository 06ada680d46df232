/*
 * Clears saved progress when this object's collider is clicked by setting the saved and current
 * level keys of all three eras in PlayerPrefs to zero; with a current level of zero,
 * LevelUnlockerScript's loops unlock nothing.
 */
using UnityEngine;

public class LevelReseterScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			Ray myray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit ;
			if (collider.Raycast (myray, out hit, 1000f)) {
				PlayerPrefs.SetInt("SavedLevel",0);
				PlayerPrefs.SetInt("CurrentLevel",0);
				PlayerPrefs.SetInt("CurrentlevelForEra2",0);
				PlayerPrefs.SetInt("SavedLevelForEra2",0);
				PlayerPrefs.SetInt("CurrentlevelForEra3",0);
				PlayerPrefs.SetInt("SavedLevelForEra3",0);
			}

		}
	}
}
