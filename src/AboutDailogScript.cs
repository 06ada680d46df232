using UnityEngine;

/// <summary>
/// The about dialog. It slides in from y = 13, and on close it slides toward -13 and snaps back at
/// -12.5.
/// </summary>
public class AboutDailogScript : MonoBehaviour {
	private Vector3 startPos;
	private Vector3 midPos;
	private Vector3 endPos;
	public static bool isAboutOn;
	public static bool isAboutOff;
	public static bool onAbout;
	public static bool isBackClickedforAbout;

	// Use this for initialization
	void Start () {
		this.startPos = new Vector3 (0.0f, 13.0f, -1.0f);
		this.midPos = new Vector3 (0.0f, 1.0f, -1.0f);
		this.endPos= new Vector3 (0.0f, -13.0f, -1.0f);
		isAboutOn = false;
		isAboutOff = false;
		onAbout = true;
		isBackClickedforAbout = false;
		this.gameObject.transform.position = startPos;
	}
	// Update is called once per frame
	void Update () {
		if (isAboutOn) {
			onAbout=false;
			this.gameObject.transform.position=Vector3.Lerp(this.gameObject.transform.position,this.midPos,0.05f);
			ExitDailogScript.onExit = false;
			SettingDailogScript.onSetting =false;
			CameraRayCastScript.onPlay =false ;
			HelpDailogScript.onHelp = false;
			MoreGames.onMoreApp = false;
			// This lets a press anywhere outside the about dialog close it.
			isBackClickedforAbout =true;
				}
		if (isAboutOff) {
			this.gameObject.transform.position=Vector3.Lerp(this.gameObject.transform.position,this.endPos,0.05f);
			isBackClickedforAbout =false;
				}
		if (this.gameObject.transform.position.y <=-12.5f) {
			this.gameObject.transform.position=startPos;
			isAboutOff=false;
			onAbout=true;
			ExitDailogScript.onExit = true;
			SettingDailogScript.onSetting =true;
			CameraRayCastScript.onPlay =true;
			HelpDailogScript.onHelp = true;
			MoreGames.onMoreApp = true;
				}
	}
}
