/*
 * Dismisses the exit dialog: a press on this collider squashes the button, and the release
 * restores its size, sets isExitOff and clears isExitOn in ExitDailogScript.
 */
using UnityEngine;

public class NoExitScript : MonoBehaviour {
	bool isBtnPressed ;
	// Use this for initialization
	Vector3 btnLocalScale ;
	void Start () {
		isBtnPressed = false ;
		btnLocalScale = transform.localScale ;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			Ray myray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit ;
			if(collider.Raycast(myray,out hit,1000f))
			{
				isBtnPressed = true ;
				transform.localScale = new Vector3(0.55f,0.35f,1f) ;
			}
		}
		if (Input.GetMouseButtonUp (0)&& isBtnPressed==true) {
			transform.localScale = btnLocalScale ;
			ExitDailogScript.isExitOff = true ;
			ExitDailogScript.isExitOn = false ;
			isBtnPressed = false ;
		}
	
	}
}
