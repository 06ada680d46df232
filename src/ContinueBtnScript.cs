/*
 * Press-and-release handler for a single button: a press that hits this object's own collider
 * enlarges it, and the following release anywhere restores the scale and sets the pause dialog's
 * flags to close it.
 */
using UnityEngine;

public class ContinueBtnScript : MonoBehaviour {
	private Vector3 btnLocalScale;
	private bool isBtnPressed;
	// Use this for initialization
	void Start () {
		this.btnLocalScale =this.transform.localScale;
		this.isBtnPressed=false ;
	}
	// Update is called once per frame
	void Update () {
	if (Input.GetMouseButtonDown (0)) {
			Ray r = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			// collider.Raycast tests only this object's collider, so other colliders in front of
			// it do not block the press.
			if(this.collider.Raycast( r, out hit, 1000.0f)){
				this.isBtnPressed=true;
				this.transform.localScale=new Vector3(1.4f,1.5f,1.0f);
			} 
		}
	if (Input.GetMouseButtonUp (0) && this.isBtnPressed) {
		this.transform.localScale=this.btnLocalScale;
		OnPauseDailogScript.isPauseOn = false;
		OnPauseDailogScript.isPauseOff = true;

		this.isBtnPressed=false;
		} 
	}
}
