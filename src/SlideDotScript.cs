using UnityEngine; 
using System.Collections.Generic;

public class SlideDotScript : MonoBehaviour {
	
	public int noOfDots;  // variable to store no of dots to be created
	public GameObject dot1; // varible to store initial dot
	
	public List<GameObject> DotList = new List<GameObject>(); // list to store no of dot gameobjects
	
	// Use this for initialization
	void Start () {
	
		Vector3 dotPosition = transform.position;
		
		// loop to instantiate dots
		for(int i=0;i<noOfDots;i++){
			GameObject newDot = (GameObject) Instantiate(dot1, dotPosition, transform.rotation);
			
			// Dots sit one world unit apart, running right from this object's position.
			dotPosition.x = dotPosition.x + 1f;
			
			newDot.transform.parent = transform;
			
			DotList.Add(newDot); // adding dots to dotlist
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// Indexes assume DotList holds only the dots made in Start, in order.
		for(int i=0;i<noOfDots;i++){
			
			// SwipeCount is 1-based. Values outside 1..noOfDots leave every dot at half alpha.
			if((i+1)==NewSlideScript.SwipeCount){
				DotList[i].GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
			} else {
				DotList[i].GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0.5f);
			}
		}
	}
}
