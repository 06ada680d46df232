/*
 * Slides the pause dialog from x -10 toward the centre while isPauseOn holds and on toward x 10
 * while isPauseOff holds, using the dialog's x position to stop or resume play and music. Past x 9
 * it snaps back to the start, re-enables the pause button and clears isPauseOff.
 */
using UnityEngine;

public class OnPauseDailogScript : MonoBehaviour {
	Vector3 startPos;
	Vector3 midPos ;
	Vector3 endPos ;


	public static bool isPauseOn ;
	public static bool isPauseOff ;
	public GameObject PauseButtonObject ;
	// Use this for initialization
	void Start () {
		startPos = new Vector3 (-10f, 0f, 6);
		midPos = new Vector3 (0f, 0f, 6);
		endPos = new Vector3 (10f, 0f, 6);
		isPauseOn = false;
		isPauseOff = false ;
		PauseButtonObject.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, 1f);
		gameObject.transform.localPosition = startPos ;
	}
	
	// Update is called once per frame
	void Update () {
		if (isPauseOn) {
			gameObject.transform.localPosition = Vector3.Lerp(gameObject.transform.localPosition, midPos, 0.05f) ;
			PauseBtnScript.onPause = false ;
			PauseButtonObject.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, 0.5f);
			
		}
		if (isPauseOff) {
			gameObject.transform.localPosition = Vector3.Lerp (gameObject.transform.localPosition, endPos, 0.05f);
			
		}

		// The thresholds overlap. From -6 upward play stops; from 6 upward play resumes unless
		// Manager.onEscape is true. Because the resume runs after the stop in the same frame, the
		// resume wins.
		if (gameObject.transform.localPosition.x >= -6) {
			ReadyScriptOnLevelLoad.isReady = false ;
			Camera.main.gameObject .GetComponent <AudioSourceManagerScript>().Pause() ;
		}

		if (gameObject.transform.localPosition.x >= 6) {
			if(Manager.onEscape==true)
			{
				ReadyScriptOnLevelLoad.isReady = false ;
			}
			else
			{
				ReadyScriptOnLevelLoad.isReady = true ;
				Camera.main.gameObject .GetComponent <AudioSourceManagerScript>().Play() ;
			}
		}

		if (gameObject.transform.localPosition.x >= 9) {
			gameObject.transform.localPosition = startPos ;
			PauseBtnScript.onPause = true ;
			isPauseOff = false ;
			PauseButtonObject.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, 1f);
		}
		
	}
}
