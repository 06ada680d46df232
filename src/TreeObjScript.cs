/*
 * Picks one sprite from TreeSprites by era, using index 0, 1 or 2 for green, modern or city, and
 * does this only once, guarded by isTreeChanged. TreeSprites needs at least three entries.
 */
using UnityEngine; 

public class TreeObjScript : MonoBehaviour {
	
	bool isTreeChanged;
	
	public Sprite[] TreeSprites;
	
	public Vector3 ModernEraScale;
	public Vector3 CityEraScale;
	
	// Use this for initialization
	void Start () {
		
		isTreeChanged =true;
	}
	
	// Update is called once per frame
	void Update () {
		
		// texture change stuff
		
		if(CameraRayCastScript.isGreenEraTexture && isTreeChanged) {
			
			
			// The green era keeps the existing scale. Only the other eras resize.
			gameObject.GetComponent<SpriteRenderer>().sprite = TreeSprites[0];
			
			isTreeChanged = false;
		}
		
		if(CameraRayCastScript.isModernEraTexture && isTreeChanged) {
			
			gameObject.GetComponent<SpriteRenderer>().sprite = TreeSprites[1];
			
			//resizing tree
			transform.localScale = ModernEraScale;
		
			isTreeChanged = false;
		}
		
		if(CameraRayCastScript.isCityEraTexture && isTreeChanged) {
			
			gameObject.GetComponent<SpriteRenderer>().sprite = TreeSprites[2];
			
			//resizing tree
			transform.localScale = CityEraScale;
			
			isTreeChanged = false;
		}
	}
}
