/*
 * Handles left-button presses for the menu, dialog and era/model pages by casting one ray per
 * press and matching the names of the colliders it hits. The press phase saves a matched button's
 * scale, enlarges it and sets its private pressed flag. The release phase restores that scale and
 * sets public static On/Off flags, which the dialog and slider scripts read in their own Update to
 * move themselves. Those scripts also clear the static gate flags such as onPlay while a dialog is
 * open, so buttons under it stop responding here. Era buttons act at once on press, and a press
 * outside an open About, Setting or Help dialog closes it.
 */
using UnityEngine;

public class CameraRayCastScript : MonoBehaviour {
	/// <summary>
	/// Loop index for the hit scan in Update; as a field it keeps its last value between frames but
	/// is reset to 0 at the start of each scan.
	/// </summary>
	int i;
	/// <summary>
	/// Gate for PlayBtn; set true in Start, cleared by the exit and help dialogs while they are
	/// open and set again when they slide away.
	/// </summary>
	public static bool onPlay;
	/// <summary>
	/// After any Era1/Era2/Era3 press exactly one of these three is true, because each era branch
	/// sets its own flag and clears the other two.
	/// </summary>
	public static bool isGreenEraTexture ;
	public static bool isModernEraTexture ;
	public static bool isCityEraTexture ;
	/// <summary>
	/// Incremented once per SoundBtn release and not reset in this class, so it counts releases
	/// since Start.
	/// </summary>
	public static int ClickCountOnSoundBtn;
	/// <summary>
	/// One slot shared by every button, so when a ray hits several matching buttons the last one
	/// matched in the scan is the one restored on release.
	/// </summary>
	private GameObject btnPressed;
	private Vector3 btnLocalScale;
	/*--Button Pressed Detector---*/
	private bool isAbtBtnPressed;
	private bool isPlayBtnPressed;
	private bool isStngBtnPressed;
	private bool isHelpBtnPressed;
	private bool isExitBtnPressed;
	private bool isMoreBtnPressed;
	private bool isEraBackBtnPressed;
	private bool isModBack1BtnPressed;
	private bool isModBack2BtnPressed;
	private bool isModBack3BtnPressed;
	private bool isSoundBtnPressed;
	private bool isResetLevelBtnPressed;
	private bool isYesResetBtnPressed;
	private bool isNoResetBtnPressed;
	private bool isConnectionOkBtnPressed;
	// Use this for initialization
	void Start () {
		// Statics keep their values across scene loads, so Start puts the gate, texture and
		// pressed flags back to their defaults.
		onPlay=true;
		isGreenEraTexture=false;
		isModernEraTexture=false;
		isCityEraTexture=false;
		isAbtBtnPressed=false;
		isPlayBtnPressed=false;
		isStngBtnPressed=false;
		isHelpBtnPressed=false;
		isExitBtnPressed=false;
		isMoreBtnPressed=false;
		isEraBackBtnPressed=false;
		isModBack1BtnPressed=false;
		isModBack2BtnPressed=false;
		isModBack3BtnPressed=false;
		isSoundBtnPressed=false;
		isResetLevelBtnPressed=false;
		isYesResetBtnPressed=false;
		isNoResetBtnPressed=false;
		isConnectionOkBtnPressed=false;
	}
	// Update is called once per frame
	void Update () {
	if (Input.GetMouseButtonDown (0)) {
						
						Vector3 mousePos = Input.mousePosition;
						// With z at -10, ScreenToWorldPoint places the point 10 units behind the
						// camera plane, so the ray cast along world +z starts behind the visible
						// buttons.
						mousePos.z = -10.0f;
						Vector3 targetPos = Camera.main.ScreenToWorldPoint (mousePos);
						// RaycastAll returns every collider within 1000 units along the ray, not
						// just the nearest, so overlapping named colliders can all react to the
						// same press.
						RaycastHit[] raycastHit =Physics.RaycastAll (targetPos, Vector3.forward,1000.0f);

						// The name checks are separate ifs rather than else-ifs, so each hit is
						// compared against every button name.
						for ( i = 0; i < raycastHit.Length; i++) {

				// Pattern for every button: remember the current scale, set an enlarged scale,
				// flag the press; the matching release branch below restores the scale and acts.
				// MoreGames.onMoreApp is false while a dialog is open.
				if (raycastHit [i].collider.gameObject.name == "MoreGameBtn" && MoreGames.onMoreApp ) {
						btnPressed=raycastHit [i].collider.gameObject;
						this.btnLocalScale=raycastHit [i].collider.gameObject.transform.localScale;
						// The pressed scale is an absolute value, not a multiple of the saved one,
						// so each button has its own literal.
						raycastHit [i].collider.gameObject.transform.localScale = new Vector3 (2.2f, 2f, 1.0f);
						this.isMoreBtnPressed=true;

				}
				if(raycastHit [i].collider.gameObject.name == "ExitBtn" && ExitDailogScript.onExit ){ 
						btnPressed=raycastHit [i].collider.gameObject;
						this.btnLocalScale=raycastHit [i].collider.gameObject.transform.localScale;
						raycastHit[i].collider.gameObject.transform.localScale=new Vector3(2.2f,2f,1.0f);
						this.isExitBtnPressed=true;
						
				}
								if (raycastHit [i].collider.gameObject.name == "AboutBtn" && AboutDailogScript.onAbout) { 
										btnPressed=raycastHit [i].collider.gameObject;
										this.btnLocalScale=raycastHit [i].collider.gameObject.transform.localScale;
										raycastHit [i].collider.gameObject.transform.localScale = new Vector3 (2.2f, 2f, 1.0f);
										this.isAbtBtnPressed=true;
								}
				if (raycastHit [i].collider.gameObject.name == "HelpBtn" && HelpDailogScript.onHelp ) {
						btnPressed=raycastHit [i].collider.gameObject;
						this.btnLocalScale=raycastHit [i].collider.gameObject.transform.localScale;
						raycastHit [i].collider.gameObject.transform.localScale = new Vector3 (2.2f, 2f, 1.0f);
						this.isHelpBtnPressed=true;
				}
				if (raycastHit [i].collider.gameObject.name == "SettingBtn" && SettingDailogScript.onSetting ) {
						btnPressed=raycastHit [i].collider.gameObject;
						this.btnLocalScale=raycastHit [i].collider.gameObject.transform.localScale;
						raycastHit [i].collider.gameObject.transform.localScale = new Vector3 (2.2f, 2f, 1.0f);
						this.isStngBtnPressed=true;
				}
				// ResetLevelBtn, SoundBtn, yesReset, noReset and ConnectionOkBtn have no gate
				// flag, so they respond whenever their collider is hit.
				if (raycastHit [i].collider.gameObject.name == "ResetLevelBtn" ) {
						btnPressed=raycastHit [i].collider.gameObject;
						this.btnLocalScale=raycastHit [i].collider.gameObject.transform.localScale;
						raycastHit [i].collider.gameObject.transform.localScale = new Vector3 (0.45f, 0.35f, 1.0f);
						this.isResetLevelBtnPressed=true;
				}

				if (raycastHit [i].collider.gameObject.name == "SoundBtn" ) {
						btnPressed=raycastHit [i].collider.gameObject;
						this.btnLocalScale=raycastHit [i].collider.gameObject.transform.localScale;
						raycastHit [i].collider.gameObject.transform.localScale = new Vector3 (0.45f, 0.35f, 1.0f);
						this.isSoundBtnPressed=true;
				}
				if (raycastHit [i].collider.gameObject.name == "yesReset" ) {
						btnPressed=raycastHit [i].collider.gameObject;
						this.btnLocalScale=raycastHit [i].collider.gameObject.transform.localScale;
						raycastHit [i].collider.gameObject.transform.localScale = new Vector3 (2.2f, 4.2f, 1.0f);
						this.isYesResetBtnPressed=true;
				}
				if (raycastHit [i].collider.gameObject.name == "noReset" ) {
						btnPressed=raycastHit [i].collider.gameObject;
						this.btnLocalScale=raycastHit [i].collider.gameObject.transform.localScale;
						raycastHit [i].collider.gameObject.transform.localScale = new Vector3 (2.2f, 4.2f, 1.0f);
						this.isNoResetBtnPressed=true;
				}
				if (raycastHit [i].collider.gameObject.name == "PlayBtn" && onPlay) {
						btnPressed=raycastHit [i].collider.gameObject;
						this.btnLocalScale=raycastHit [i].collider.gameObject.transform.localScale;
						raycastHit [i].collider.gameObject.transform.localScale = new Vector3 (2.2f, 2f, 1.0f);
						this.isPlayBtnPressed=true;
				}
				if (raycastHit [i].collider.gameObject.name == "ConnectionOkBtn"  ) {
						btnPressed=raycastHit [i].collider.gameObject;
						this.btnLocalScale=raycastHit [i].collider.gameObject.transform.localScale;
						raycastHit [i].collider.gameObject.transform.localScale = new Vector3 (1.2f, 1.7f, 1.0f);
						this.isConnectionOkBtnPressed=true;
				}
				// Era buttons act on press and do not touch btnPressed: the era page slides out to
				// x = -20 and the model page for that era slides in.
				if (raycastHit [i].collider.gameObject.name == "Era1") {
						EraPageSlider.isEraSelectedOff=true;
						EraPageSlider.isEraSelectedOn=false;
						ModelSelectorPageSlide.isEra1ModelSelectedOn=true;
						ModelSelectorPageSlide.isEra1ModelSelectedOff=false;
						isGreenEraTexture=true;
						isModernEraTexture =false;
						isCityEraTexture =false;
				}
				if (raycastHit [i].collider.gameObject.name == "Era2") {
						EraPageSlider.isEraSelectedOff=true;
						EraPageSlider.isEraSelectedOn=false;
						ModelSelectorPageSlide.isEra2ModelSelectedOn=true;
						ModelSelectorPageSlide.isEra2ModelSelectedOff=false;
						isModernEraTexture =true ;
						isGreenEraTexture =false;
						isCityEraTexture =false;
				}
				if (raycastHit [i].collider.gameObject.name == "Era3") {
						EraPageSlider.isEraSelectedOff=true;
						EraPageSlider.isEraSelectedOn=false;
						ModelSelectorPageSlide.isEra3ModelSelectedOn=true;
						ModelSelectorPageSlide.isEra3ModelSelectedOff=false;
						isCityEraTexture =true;
						isGreenEraTexture =false;
						isModernEraTexture =false;
						
				}
				if (raycastHit [i].collider.gameObject.name == "EraBack" ) {
						btnPressed=raycastHit [i].collider.gameObject;
						this.btnLocalScale=raycastHit [i].collider.gameObject.transform.localScale;
						raycastHit [i].collider.gameObject.transform.localScale = new Vector3 (0.6f, 1.35f, 0.1f);
						this.isEraBackBtnPressed=true;

				}
						// ModBack buttons are ignored once
						// TrainModelSelectorScript.isOneModelSelectedForNext is true.
						if (raycastHit [i].collider.gameObject.name == "ModBack1" && !TrainModelSelectorScript.isOneModelSelectedForNext ) {
								btnPressed=raycastHit [i].collider.gameObject;
								this.btnLocalScale=raycastHit [i].collider.gameObject.transform.localScale;
								raycastHit [i].collider.gameObject.transform.localScale = new Vector3 (1.2f, 1.6f, 0);
								this.isModBack1BtnPressed=true;
						}
						if (raycastHit [i].collider.gameObject.name == "ModBack2"  && !TrainModelSelectorScript.isOneModelSelectedForNext) {
								btnPressed=raycastHit [i].collider.gameObject;
								this.btnLocalScale=raycastHit [i].collider.gameObject.transform.localScale;
								raycastHit [i].collider.gameObject.transform.localScale = new Vector3 (1.2f, 1.6f, 0);
								this.isModBack2BtnPressed=true;
						}
						if (raycastHit [i].collider.gameObject.name == "ModBack3"  && !TrainModelSelectorScript.isOneModelSelectedForNext) {
								btnPressed=raycastHit [i].collider.gameObject;
								this.btnLocalScale=raycastHit [i].collider.gameObject.transform.localScale;
								raycastHit [i].collider.gameObject.transform.localScale = new Vector3 (1.2f, 1.6f, 0);
								this.isModBack3BtnPressed=true;
						}

						}
			
				// A press that hits nothing counts as outside every dialog. RaycastAll does not
				// guarantee order, so index 0 is not necessarily the nearest collider.
				string firstHit = raycastHit.Length > 0 ? raycastHit [0].collider.gameObject.name : "";
				// isBackClickedforAbout is set by the About dialog, so this only closes it when it
				// is showing and the first hit is something other than the dialog itself.
				if (firstHit != "AboutDailog" && AboutDailogScript.isBackClickedforAbout) {
						AboutDailogScript.isAboutOff = true;
						AboutDailogScript.isAboutOn = false;
				}

						// SoundBtn and ResetLevelBtn are excluded so pressing them does not close
						// the settings dialog through this path; the ResetLevelBtn release closes
						// it itself.
						if ( firstHit != "SettingDailog" 
							 	&&firstHit != "SoundBtn" 
							 	&&firstHit != "ResetLevelBtn" 
							 	&& SettingDailogScript.isBackClickedforSetting) {
								SettingDailogScript.isSettingOff = true;
								SettingDailogScript.isSettingOn = false;
						}
						// HelpDailogScript keeps isBackClickedforHelp true while isHelpOn and
						// clears it once isHelpOff, so this runs only while the help dialog is
						// open.
						if ( firstHit != "HelpDailog"  && HelpDailogScript.isBackClickedforHelp) {
								HelpDailogScript.isHelpOff = true;
								HelpDailogScript.isHelpOn = false;
						}

				}

		// GetKey is true on every frame Escape is held, so isExitOn is set repeatedly. Nothing
		// happens while the era page, the reset dialog or any model page is on, or while onExit is
		// false.
		if (Input.GetKey (KeyCode.Escape ) && ExitDailogScript.onExit && !EraPageSlider.isEraSelectedOn
						&& !ResetConfirmationDailogScript.isResetOn 
						&& !ModelSelectorPageSlide.isEra1ModelSelectedOn 
						&& !ModelSelectorPageSlide.isEra2ModelSelectedOn
						&& !ModelSelectorPageSlide.isEra3ModelSelectedOn  
						) {
				ExitDailogScript.isExitOn = true;
		}

	/*-------Button Controllers--------*/
	if (Input.GetMouseButtonUp (0) && isAbtBtnPressed) {
		// Mouse-up is not tested against the button, so a press that is dragged off before release
		// still triggers the action; the saved scale is put back first.
		btnPressed.transform.localScale=this.btnLocalScale;
		AboutDailogScript.isAboutOn=true;
		AboutDailogScript.isAboutOff=false;
		this.isAbtBtnPressed=false;
}
	if (Input.GetMouseButtonUp (0) && isPlayBtnPressed) {
		btnPressed.transform.localScale=this.btnLocalScale;
		// Play slides the main buttons away and brings the era page to its middle;
		// isEraSelectedOff2 is cleared so the page is not pulled back toward its start in the same
		// frames.
		AllBtnSlider.isButtonGoseOnPlayOn=true;
		AllBtnSlider.isButtonGoseOnPlayOff=false;
		EraPageSlider.isEraSelectedOn=true;
		EraPageSlider.isEraSelectedOff=false;
		EraPageSlider.isEraSelectedOff2=false;
	
		this.isPlayBtnPressed=false;
}
	if (Input.GetMouseButtonUp (0) && isStngBtnPressed) {
		btnPressed.transform.localScale=this.btnLocalScale;
		SettingDailogScript.isSettingOn=true;
		SettingDailogScript.isSettingOff=false;
		this.isStngBtnPressed=false;
}
	if (Input.GetMouseButtonUp (0) && isHelpBtnPressed) {
		btnPressed.transform.localScale=this.btnLocalScale;
		HelpDailogScript.isHelpOn=true;
		HelpDailogScript.isHelpOff=false;
		this.isHelpBtnPressed=false;
}
	if (Input.GetMouseButtonUp (0) && isExitBtnPressed) {
		btnPressed.transform.localScale=this.btnLocalScale;
		ExitDailogScript.isExitOn=true;
		ExitDailogScript.isExitOff=false;
		this.isExitBtnPressed=false;
}
	if (Input.GetMouseButtonUp (0) && isMoreBtnPressed) {
		// The More button only restores its scale here; no flag is changed.
		btnPressed.transform.localScale=this.btnLocalScale;
		this.isMoreBtnPressed=false;
}
	if (Input.GetMouseButtonUp (0) && isEraBackBtnPressed) {
		btnPressed.transform.localScale=this.btnLocalScale;
		// EraBack reverses Play: the buttons return, and isEraSelectedOff2 sends the era page back
		// to its start at x = 20 rather than out to x = -20.
		AllBtnSlider.isButtonGoseOnPlayOn=false;
		AllBtnSlider.isButtonGoseOnPlayOff=true;
		
		EraPageSlider.isEraSelectedOn=false;
		EraPageSlider.isEraSelectedOff=false;
		EraPageSlider.isEraSelectedOff2=true;
		this.isEraBackBtnPressed=false;
}
	if (Input.GetMouseButtonUp (0) && isModBack1BtnPressed) {
		// Each ModBack hides its era's model page and brings the era page back to the middle, the
		// reverse of the Era press.
		btnPressed.transform.localScale=this.btnLocalScale;
		ModelSelectorPageSlide.isEra1ModelSelectedOn=false;
		ModelSelectorPageSlide.isEra1ModelSelectedOff=true;
		EraPageSlider.isEraSelectedOn=true;
		EraPageSlider.isEraSelectedOff=false;
		EraPageSlider.isEraSelectedOff2=false;
		this.isModBack1BtnPressed=false;
}
	if (Input.GetMouseButtonUp (0) && isModBack2BtnPressed) {
		btnPressed.transform.localScale=this.btnLocalScale;
		ModelSelectorPageSlide.isEra2ModelSelectedOn=false;
		ModelSelectorPageSlide.isEra2ModelSelectedOff=true;

		EraPageSlider.isEraSelectedOn=true;
		EraPageSlider.isEraSelectedOff=false;
		EraPageSlider.isEraSelectedOff2=false;
		this.isModBack2BtnPressed=false;
}
	if (Input.GetMouseButtonUp (0) && isModBack3BtnPressed) {
		btnPressed.transform.localScale=this.btnLocalScale;

		ModelSelectorPageSlide.isEra3ModelSelectedOn=false;
		ModelSelectorPageSlide.isEra3ModelSelectedOff=true;
		EraPageSlider.isEraSelectedOn=true;
		EraPageSlider.isEraSelectedOff=false;
		EraPageSlider.isEraSelectedOff2=false;
		this.isModBack3BtnPressed=false;
}
	if (Input.GetMouseButtonUp (0) && isSoundBtnPressed) {
		btnPressed.transform.localScale=this.btnLocalScale;
		ClickCountOnSoundBtn++;
		this.isSoundBtnPressed=false;
}
	if (Input.GetMouseButtonUp (0) && isResetLevelBtnPressed) {
		// Reset closes the settings dialog and opens the confirmation dialog in the same release.
		btnPressed.transform.localScale=this.btnLocalScale;
		SettingDailogScript.isSettingOff=true;
		SettingDailogScript.isSettingOn=false;
		ResetConfirmationDailogScript.isResetOn=true;
		this.isResetLevelBtnPressed=false;
}
	if (Input.GetMouseButtonUp (0) && isYesResetBtnPressed) {
		// Yes and No set the same flags here; both only close the confirmation dialog.
		btnPressed.transform.localScale=this.btnLocalScale;
		ResetConfirmationDailogScript.isResetOn=false;
		ResetConfirmationDailogScript.isResetOff=true;
		this.isYesResetBtnPressed=false;
}
	if (Input.GetMouseButtonUp (0) && isNoResetBtnPressed) {
		btnPressed.transform.localScale=this.btnLocalScale;
		ResetConfirmationDailogScript.isResetOn=false;
		ResetConfirmationDailogScript.isResetOff=true;
		this.isNoResetBtnPressed=false;
}
	if(Input.GetMouseButtonUp (0) && isConnectionOkBtnPressed){
		btnPressed.transform.localScale=this.btnLocalScale;
		// The OK button closes the network dialog by switching its slide flags.
		NetworkCheckerDailogSlideScript.isNetworkOff=true;
		NetworkCheckerDailogSlideScript.isNetworkOn=false;
		this.isConnectionOkBtnPressed=false;
}

	}
}
