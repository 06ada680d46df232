/*
 * Shrinks or enlarges this button while it is pressed, then quits the application when the mouse
 * is released.
 */
using UnityEngine; 

public class YesExitScript : MonoBehaviour {
	
	bool isBtnPressed;
	Vector3 btnLocalScale;
	
	// Use this for initialization
	void Start () {
	
		// initializing values
		isBtnPressed = false;
		btnLocalScale = transform.localScale;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0)){
			
			Ray tryRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hittedPoint;
			
			if(collider.Raycast(tryRay,out hittedPoint,1000.0f)){
				
				// An object named "NoBtn" gets the 1.4 by 1.5 pressed scale. Any other object gets
				// 0.55 by 0.35.
				if(gameObject.name=="NoBtn") {
					transform.localScale = new Vector3(1.4f,1.5f,1f);
				} else { 
					transform.localScale = new Vector3(0.55f,0.35f,1f);	
				}
				
				isBtnPressed = true;                         
			}
		}
		
		if(Input.GetMouseButtonUp(0) && isBtnPressed){
			
            transform.localScale = btnLocalScale;
			// Application.Quit is ignored in the Unity editor, so the log line is the only visible
			// effect there.
			Application.Quit();
			Debug.Log("Exit");
			isBtnPressed=false;
        } 		
	}
}
