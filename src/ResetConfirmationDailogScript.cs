/*
 * Slide-in reset confirmation dialog driven by static flags. Setting isResetOn eases it from x=18
 * toward the centre and clears the input flags of the other menus. Setting isResetOff eases it
 * toward x=-18. Once it passes x=-12, those menu flags are set again and it jumps back to x=18.
 */
using UnityEngine;

public class ResetConfirmationDailogScript : MonoBehaviour {

	private Vector3 startPos;
	private Vector3 midPos;
	private Vector3 endPos;
	public static bool isResetOn;
	public static bool isResetOff;
	public static bool onReset;
	
	// Use this for initialization
	void Start () {
		startPos = new Vector3 (18f,0,0);
		midPos = new Vector3 (0,0,0);
		endPos = new Vector3 (-18f,0,0);

		isResetOn = false;
		isResetOff = false;
		onReset = true;

		gameObject.transform.position = startPos;
	
	}
	
	// Update is called once per frame
	void Update () {

		if(isResetOn)
		{
			// Lerp with 0.03 covers 3% of the remaining distance per frame, so it approaches
			// midPos without reaching it exactly, and the speed depends on frame rate.
			gameObject.transform.position = Vector3.Lerp(gameObject.transform.position,
			                                             midPos, 0.03f);
			onReset = false;
			SettingDailogScript.onSetting = false;
			
			AboutDailogScript.onAbout = false;
			ExitDailogScript.onExit = false;


			CameraRayCastScript.onPlay = false;
			HelpDailogScript.onHelp = false;

			MoreGames.onMoreApp = false;



		}

		// isResetOn is not cleared in this file; while both flags are true, both Lerps run in the
		// same frame.
		if(isResetOff)
		{
			gameObject.transform.position = Vector3.Lerp(gameObject.transform.position,
			                                             endPos, 0.03f);

		}
		// The -12 threshold lies short of endPos (-18) because the Lerp never arrives there. From
		// startPos at x=18 this test stays false until the dialog slides off.
		if(gameObject.transform.position.x <= -12f)
		{
			isResetOff = false;
			SettingDailogScript.onSetting = true;
			AboutDailogScript.onAbout = true;
			ExitDailogScript.onExit = true;
			CameraRayCastScript.onPlay = true;

			HelpDailogScript.onHelp = true;

			MoreGames.onMoreApp = true;

			gameObject.transform.position = startPos;
		}

	}
}
