/*
 * Makes this object act as a button: a press on its own collider scales it up, and the next mouse
 * release restores the scale and loads the scene named by levelName.
 */
using UnityEngine;

public class Level1 : MonoBehaviour {
	public string levelName ;
	Vector3 btnLocalScale ;
	bool isBtnPressed ;

	// Use this for initialization
	void Start () {
		btnLocalScale = transform.localScale ;
		isBtnPressed = false ;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			Ray myray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit ;
			// collider.Raycast tests only this object's collider, so the names checked below are
			// this button's own; an object with any other name never records a press.
			if(collider.Raycast(myray,out hit,1000f))
			{
				if(hit.collider.gameObject.name=="Home"||hit.collider.gameObject.name=="LevelBtn")
				{
					transform.localScale = new Vector3(1.4f,1.5f,1f) ;
					isBtnPressed = true ;
				}
				if(hit.collider.gameObject.name=="HomeBtnOnLevel")
				{
					transform.localScale = new Vector3(1.4f,1.4f,0.3f) ;
					isBtnPressed = true ;
				}
				if(hit.collider.gameObject.name=="Next 1")
				{
					transform.localScale = new Vector3(1.4f,1.5f,1f) ;
					isBtnPressed = true ;
				}
			}
		}
		if (Input.GetMouseButtonUp (0)&& isBtnPressed==true) {
			transform.localScale = btnLocalScale ;
			Application.LoadLevel(levelName);
			isBtnPressed = false ;
		}
	}
}
