/*
 * Slides the era page horizontally between three x positions: from 20 to 0 while isEraSelectedOn,
 * out to -20 while isEraSelectedOff, and back to 20 while isEraSelectedOff2. Other scripts set
 * these flags; this script only moves.
 */
using UnityEngine;

public class EraPageSlider : MonoBehaviour {
	private Vector3 startPos;
	private Vector3 midPos;
	private Vector3 endPos;
	public static bool isEraSelectedOn;
	public static bool isEraSelectedOff;
	public static bool isEraSelectedOff2;

	// Use this for initialization
	void Start () {
		this.startPos = new Vector3 (20.0f, 0.0f, 0.0f);
		this.midPos = new Vector3 (0.0f, 0.0f, 0.0f);
		this.endPos= new Vector3 (-20.0f, 0.0f, 0.0f);
		isEraSelectedOn = false;
		isEraSelectedOff = false;
		isEraSelectedOff2= false;
		this.gameObject.transform.position = startPos;
	}
	
	// Update is called once per frame
	void Update () {
	if(isEraSelectedOn){
		// Lerp at 0.05 covers 5% of the remaining distance each frame, so from x = 20 the page is
		// at 19, then 18.05, and approaches 0 without exactly reaching it; the speed depends on
		// frame rate.
		this.gameObject.transform.position=Vector3.Lerp(this.gameObject.transform.position,this.midPos,0.05f);
				}
	if(isEraSelectedOff){
		this.gameObject.transform.position=Vector3.Lerp(this.gameObject.transform.position,this.endPos,0.05f);
				}
	if(isEraSelectedOff2){
		this.gameObject.transform.position=Vector3.Lerp(this.gameObject.transform.position,this.startPos,0.05f);
		}	
	}
}
