/*
 * A Next button drawn at 40% opacity. Once TrainModelSelectorScript reports a selected model, a
 * press on its collider enlarges it, and the release restores its size and loads the LevelPage
 * scene.
 */
using UnityEngine;

public class NextButtonClickScriptAftermodelSelected : MonoBehaviour {
	bool isBtnPressed ;
	Vector3 btnLocalScale ;
	
	// Use this for initialization
	void Start () {
		btnLocalScale = transform.localScale ;
		isBtnPressed = false ;
		GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, 0.4f);

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0) && TrainModelSelectorScript.isOneModelSelectedForNext) {
			Ray myray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit ;
			if(collider.Raycast(myray,out hit,1000f))
			{
				transform.localScale = new Vector3(1.2f,1.6f,1f) ;
				isBtnPressed = true ;
			}
		}
		// A release anywhere completes the action once a press has been recorded.
		if (Input.GetMouseButtonUp (0)&& isBtnPressed==true) {
			transform.localScale = btnLocalScale ;
			Application.LoadLevel("LevelPage");
			isBtnPressed = false ;
		}
	}
}
