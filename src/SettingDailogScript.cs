/*
 * Settings dialog that slides in and out under static flags, in front at z=-1. Setting isSettingOn
 * eases it from x=18 toward the centre, clears the other menus' input flags and sets
 * isBackClickedforSetting. Setting isSettingOff eases it toward x=-18 and clears
 * isBackClickedforSetting. Past x=-13 it jumps back to x=18 and the menu flags are restored.
 */
using UnityEngine;

public class SettingDailogScript : MonoBehaviour {
	
	Vector3 startPos;
	Vector3 midPos;
	Vector3 endPos;
	public static bool isSettingOn;
	public static bool isSettingOff;
	public static bool onSetting;
	
	public static bool isBackClickedforSetting;
	// Use this for initialization
	void Start () {
		
		startPos = new Vector3 (18f,0,-1f);
		midPos = new Vector3 (0,0,-1f);
		endPos = new Vector3 (-18f,0,-1f);
		isSettingOn = false;
		isSettingOff = false;
		onSetting = true;
		isBackClickedforSetting = false;
		gameObject.transform.position = startPos;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// isSettingOn is not cleared here; while both flags are true, both Lerps run in the same
		// frame.
		if(isSettingOn)
		{
			gameObject.transform.position = Vector3.Lerp(gameObject.transform.position,
			                                             midPos, 0.03f);
			onSetting = false;
			
			ExitDailogScript.onExit = false;
			AboutDailogScript.onAbout = false;
			CameraRayCastScript.onPlay = false;
			HelpDailogScript.onHelp = false;
			MoreGames.onMoreApp = false;
			
			// isBackClickedforSetting stays true for as long as isSettingOn is set.
			isBackClickedforSetting = true;
			
		}
		if(isSettingOff)
		{
			gameObject.transform.position = Vector3.Lerp(gameObject.transform.position,
			                                             endPos, 0.03f);
			isBackClickedforSetting = false;
			
		}
		// -13 is used instead of endPos (-18) because the 3%-per-frame Lerp never reaches the end
		// point. Starting at 18, the test only passes after a slide out.
		if(gameObject.transform.position.x <= -13f)
		{
			
			gameObject.transform.position = startPos;
			isSettingOff = false;
			onSetting = true;
			ExitDailogScript.onExit = true;
			AboutDailogScript.onAbout = true;
			CameraRayCastScript.onPlay = true;
			HelpDailogScript.onHelp = true;
			MoreGames.onMoreApp = true;
		}
		
	}
}
