/*
 * Slides the help dialog down from y = 13 to y = 1 while isHelpOn and on toward y = -13 while
 * isHelpOff. While it is open it clears the other menus' gate flags and sets isBackClickedforHelp,
 * which the click script uses to close the dialog on an outside press. Crossing y = -12.5 resets
 * the dialog to its start and restores the gates.
 */
using UnityEngine;

public class HelpDailogScript : MonoBehaviour {
	private Vector3 startPos;
	private Vector3 midPos;
	private Vector3 endPos;
	public static bool isHelpOn;
	public static bool isHelpOff;
	public static bool onHelp;
	public static bool isBackClickedforHelp;

	// Use this for initialization
	void Start () {
		this.startPos = new Vector3 (3.0f, 13.0f, -1.0f);
		this.midPos = new Vector3 (3.0f, 1.0f, -1.0f);
		this.endPos= new Vector3 (3.0f, -13.0f, -1.0f);
		isHelpOn = false;
		isHelpOff = false;
		onHelp = true;
		isBackClickedforHelp = false;
		this.gameObject.transform.position = startPos;
	}
	// Update is called once per frame
	void Update () {
		if (isHelpOn) {
			onHelp=false;
			this.gameObject.transform.position=Vector3.Lerp(this.gameObject.transform.position,this.midPos,0.05f);
			ExitDailogScript.onExit = false;
			SettingDailogScript.onSetting =false;
			CameraRayCastScript.onPlay =false ;
			AboutDailogScript.onAbout = false;
			MoreGames.onMoreApp = false;
			// Stays true while the dialog is on, so a press outside it can close it.
			isBackClickedforHelp =true;

				}
		if (isHelpOff) {
			this.gameObject.transform.position=Vector3.Lerp(this.gameObject.transform.position,this.endPos,0.05f);
			// Cleared as soon as closing starts, so further outside presses do not set isHelpOff
			// again.
			isBackClickedforHelp =false;
				}
		// The threshold sits just above -13: from y = 1 at 5% per frame, y reaches -12.5 only
		// after about 65 frames, since 0.95^n must drop below 0.5/14.
		if (this.gameObject.transform.position.y <=-12.5f) {
			this.gameObject.transform.position=startPos;
			isHelpOff=false;
			onHelp=true;
			ExitDailogScript.onExit = true;
			SettingDailogScript.onSetting =true;
			CameraRayCastScript.onPlay =true;
			AboutDailogScript.onAbout = true;
			MoreGames.onMoreApp = true;
				}


	}
}
