using UnityEngine;

/// <summary>
/// The "no connection" dialog. It slides in from y = 12 while isNetworkOn is set and shuts the other
/// buttons' gates, slides toward -12 while isNetworkOff is set, and snaps back to the top once it
/// passes -9, reopening the gates.
/// </summary>
public class NetworkCheckerDailogSlideScript : MonoBehaviour {
	private Vector3 startPos;
	private Vector3 midPos;
	private Vector3 endPos;
	public static bool isNetworkOn;
	public static bool isNetworkOff;

	// Use this for initialization
	void Start () {
		this.startPos = new Vector3 (0.0f, 12.0f, -2.0f);
		this.midPos = new Vector3 (0.0f, 1.0f, -2.0f);
		this.endPos= new Vector3 (0.0f, -12.0f, -2.0f);
		isNetworkOn = false;
		isNetworkOff = false;
		this.gameObject.transform.position = startPos;
	}
	// Update is called once per frame
	void Update () {
		if (isNetworkOn) {
			this.gameObject.transform.position=Vector3.Lerp(this.gameObject.transform.position,this.midPos,0.05f);
			ExitDailogScript.onExit = false;
			AboutDailogScript.onAbout = false;
			SettingDailogScript.onSetting =false;
			CameraRayCastScript.onPlay =false ;
			HelpDailogScript.onHelp = false;
			MoreGames.onMoreApp = false;
				}
		if (isNetworkOff) {
			this.gameObject.transform.position=Vector3.Lerp(this.gameObject.transform.position,this.endPos,0.05f);
				}
		if (this.gameObject.transform.position.y <=-9.0f) {
			this.gameObject.transform.position=startPos;
			isNetworkOff=false;
			ExitDailogScript.onExit = true;
			AboutDailogScript.onAbout = true;
			SettingDailogScript.onSetting =true;
			CameraRayCastScript.onPlay =true;
			HelpDailogScript.onHelp = true;
			MoreGames.onMoreApp = true;
				}
	}
}
