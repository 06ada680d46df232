/*
 * Pause button for a level: a press that hits its collider enlarges it, and then either releasing
 * the mouse or holding Escape sets OnPauseDailogScript.isPauseOn. Both paths are gated by the
 * static onPause flag, which Start sets to true.
 */
using UnityEngine;

public class PauseBtnScript : MonoBehaviour {

	public static bool onPause;
	private bool isBtnPressed;

	Vector3 btnLocalScale;

	// Use this for initialization
	void Start () {
		onPause = true;
		btnLocalScale = transform.localScale;
		isBtnPressed = false;

	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonDown (0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				// onPause is public and static, so any script that clears it stops this button
				// from reacting to presses and to Escape.
				if (collider.Raycast(ray,out hit, 1000f) && onPause)
				{
					isBtnPressed = true;
					transform.localScale = new Vector3(1.4f,1.4f,1f);
				}
			}
		// GetKey is true on every frame Escape is held down, not only the first, so the flag is
		// assigned again each of those frames.
		if (Input.GetKey(KeyCode.Escape) && onPause)
		{
			OnPauseDailogScript.isPauseOn = true;
		}

		// The release may happen anywhere on screen, provided the press began on the button; the
		// scale saved in Start is then restored.
		if (Input.GetMouseButtonUp (0) && isBtnPressed) {

			transform.localScale = btnLocalScale;
			OnPauseDailogScript.isPauseOn = true;
			isBtnPressed = false;
		}

	}
}
