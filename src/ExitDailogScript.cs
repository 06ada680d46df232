/*
 * Slides the exit dialog down from y = 12 to y = 1 while isExitOn and on toward y = -12 while
 * isExitOff. While it is open it clears the static gate flags of the other menu scripts, so their
 * buttons stop responding. Once it passes y = -9, it jumps back to the start and restores those
 * gates.
 */
using UnityEngine;

public class ExitDailogScript : MonoBehaviour {
	private Vector3 startPos;
	private Vector3 midPos;
	private Vector3 endPos;
	public static bool isExitOn;
	public static bool isExitOff;
	public static bool onExit;


	// Use this for initialization
	void Start () {
		this.startPos = new Vector3 (0.0f, 12.0f, 0.0f);
		this.midPos = new Vector3 (0.0f, 1.0f, 0.0f);
		this.endPos= new Vector3 (0.0f, -12.0f, 0.0f);
		isExitOn = false;
		isExitOff = false;
		onExit = true;
		
	}
	// Update is called once per frame
	void Update () {
		if (isExitOn) {
			this.gameObject.transform.position=Vector3.Lerp(this.gameObject.transform.position,this.midPos,0.05f);
			// The gates are cleared on every frame isExitOn is true, not only once.
			onExit  = false;
			AboutDailogScript.onAbout = false;
			SettingDailogScript.onSetting =false;
			CameraRayCastScript.onPlay =false ;
			HelpDailogScript.onHelp = false;
			MoreGames.onMoreApp = false;
				}
		if (isExitOff) {
			this.gameObject.transform.position=Vector3.Lerp(this.gameObject.transform.position,this.endPos,0.05f);
				}
		// Lerp never reaches -12, so the lower threshold ends the slide: from y = 1 toward -12 at
		// 5% per frame, y drops below -9 after about 29 frames.
		if (this.gameObject.transform.position.y <=-9.0f) {
						this.gameObject.transform.position=startPos;
						isExitOff=false;
						onExit=true;
						AboutDailogScript.onAbout = true;
						SettingDailogScript.onSetting =true;
						CameraRayCastScript.onPlay =true;
						HelpDailogScript.onHelp = true;
						MoreGames.onMoreApp = true;
				}
	}
}
