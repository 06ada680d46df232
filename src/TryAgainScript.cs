/*
 * Enlarges this button while it is pressed, then restores its scale and reloads the current scene.
 */
using UnityEngine; 
public class TryAgainScript : MonoBehaviour {
	
	Vector3 btnLocalScale;
	bool isBtnPressed;
	
	// Use this for initialization
	void Start () {
	
		// storing initial localscale
		btnLocalScale = transform.localScale;
		isBtnPressed = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			
			Ray tryRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hittedPoint;
			
			// Tests only this object's collider, up to 1000 units along the ray.
			if(collider.Raycast(tryRay,out hittedPoint,1000.0f)){
				isBtnPressed = true;
				transform.localScale = new Vector3(1.4f,1.5f,1f);            
			}
		}
		
		// The release can happen anywhere once a press on the button was recorded.
		if(Input.GetMouseButtonUp(0) && isBtnPressed){
            transform.localScale = btnLocalScale;            
            Application.LoadLevel(Application.loadedLevelName);
			isBtnPressed = false;
        }

	}
}
