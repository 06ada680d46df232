/*
 * Loads the next numbered scene when this button is pressed on its collider and then released,
 * restoring the button's scale first.
 */
using UnityEngine;

public class NextlevelAfterLevelCompletedScript : MonoBehaviour {
	Vector3 btnLocalScale ;
	bool isBtnPressed ;

	// Use this for initialization
	void Start () {
		btnLocalScale = transform.localScale ;
		isBtnPressed = false ;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			Ray myray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit ;
			if(collider.Raycast(myray,out hit,1000f))
			{
				isBtnPressed=true;
				transform.localScale = new Vector3(1.4f,1.5f,1f) ;
			}
		}
		if(Input.GetMouseButtonUp(0)&&isBtnPressed==true)
		{
			transform.localScale = btnLocalScale ;
			// Scene names must be integers: from scene "4" this loads scene "5".
			Application.LoadLevel((int.Parse(Application.loadedLevelName)+1).ToString());
			isBtnPressed=false;
		}
	}
}
