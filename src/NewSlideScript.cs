using UnityEngine;

/// <summary>
/// A row of swipeable pages. A horizontal swipe of over 0.3 of the screen moves one page on or back,
/// within noOfPages, and the row slides by pageWidth to show that page. SwipeCount is 1-based.
/// </summary>
public class NewSlideScript : MonoBehaviour {
	public int noOfPages;
	public float pageWidth;
	public static int SwipeCount;
	private Vector3 startPos;
	private Vector3 clickPos1;

	// Use this for initialization
	void Start () {
		SwipeCount = 1;
		startPos = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			clickPos1 = Camera.main.ScreenToViewportPoint (Input.mousePosition);
		}
		if (Input.GetMouseButtonUp (0)) {
			// A swipe to the left shows the next page, and one to the right the page before.
			float swipe = clickPos1.x - Camera.main.ScreenToViewportPoint (Input.mousePosition).x;
			if (swipe > 0.3f && SwipeCount < noOfPages) {
				SwipeCount++;
			}
			if (swipe < -0.3f && SwipeCount > 1) {
				SwipeCount--;
			}
		}
		Vector3 pagePos = new Vector3 (startPos.x - (SwipeCount - 1) * pageWidth, startPos.y, startPos.z);
		transform.position = Vector3.Lerp (transform.position, pagePos, 0.1f);
	}
}
