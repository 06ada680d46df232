using UnityEngine;

/// <summary>
/// Slides the main menu's buttons: On moves them out to the left when Play is released, and Off moves
/// them back to the centre when the era page's back button is released.
/// </summary>
public class AllBtnSlider : MonoBehaviour {
	private Vector3 startPos;
	private Vector3 endPos;
	public static bool isButtonGoseOnPlayOn;
	public static bool isButtonGoseOnPlayOff;

	// Use this for initialization
	void Start () {
		this.startPos = new Vector3 (0.0f, 0.0f, 0.0f);
		this.endPos= new Vector3 (-20.0f, 0.0f, 0.0f);
		isButtonGoseOnPlayOn = false;
		isButtonGoseOnPlayOff = false;
		this.gameObject.transform.position = startPos;
	}
	
	// Update is called once per frame
	void Update () {
	if(isButtonGoseOnPlayOn){
		this.gameObject.transform.position=Vector3.Lerp(this.gameObject.transform.position,this.endPos,0.05f);
		}
	if(isButtonGoseOnPlayOff){
		this.gameObject.transform.position=Vector3.Lerp(this.gameObject.transform.position,this.startPos,0.05f);
		}
	}
}
