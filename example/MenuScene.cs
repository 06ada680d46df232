// The menu scene: the main buttons, the era page, three model pages and the dialogs.
using UnityEngine;
using static Build;

/// <summary>
/// Builds the menu in code; the dialogs and pages start away from the centre, at x 18 or 20 or y 12
/// or 13, until their scripts slide them in.
/// </summary>
public static class MenuScene {
	public static void Build () {
		GameObject cam = Camera ();
		cam.AddComponent<CameraRayCastScript> ();
		cam.AddComponent<ModelManager> ();
		cam.AddComponent<InternetCheckingScript> ();
		cam.AddComponent<AudioSource> ().clip = Asset<AudioClip> ("MenuMusic");
		// Placed at z 10, behind every other object, and scaled to 40 by 30 to fill the view.
		GameObject background = Obj ("Background", null, 0, 0, 10);
		background.transform.localScale = new Vector3 (40, 30, 1);
		background.AddComponent<SpriteRenderer> ().sprite = Asset<Sprite> ("Background");

		// The six buttons are children of one object, so AllBtnSlider moves them together by
		// moving only its parent.
		GameObject all = Obj ("AllButtons", null, 0, 0);
		all.AddComponent<AllBtnSlider> ();
		Button ("PlayBtn", all, 0, 1.5f, 2, 1.8f);
		Button ("MoreGameBtn", all, 0, -1.5f, 2, 1.8f).AddComponent<MoreGames> ().CID = 10004;
		Button ("SettingBtn", all, -6, -4.5f, 2, 1.8f);
		Button ("HelpBtn", all, -2, -4.5f, 2, 1.8f);
		Button ("AboutBtn", all, 2, -4.5f, 2, 1.8f);
		Button ("ExitBtn", all, 6, -4.5f, 2, 1.8f);

		// The era page starts at x 20, and the three model pages below start at (20, 1).
		GameObject eras = Obj ("EraPage", null, 20, 0);
		eras.AddComponent<EraPageSlider> ();
		Button ("Era1", eras, -5, 0, 3, 3);
		Button ("Era2", eras, 0, 0, 3, 3);
		Button ("Era3", eras, 5, 0, 3, 3);
		Button ("EraBack", eras, -7.5f, 4.5f, 0.5f, 1.2f);

		ModelSelectorPageSlide pages = Obj ("ModelPages", null, 0, 0).AddComponent<ModelSelectorPageSlide> ();
		pages.Era1Object = ModelPage (1);
		pages.Era2Object = ModelPage (2);
		pages.Era3Object = ModelPage (3);

		// The setting dialog is a button itself, so a tap on its body hits its own collider.
		GameObject setting = Button ("SettingDailog", null, 18, 0, 10, 7, -1);
		setting.AddComponent<SettingDailogScript> ();
		Button ("SoundBtn", setting, -2, 0, 0.4f, 0.3f, -0.5f).AddComponent<SoundSpriteChangerScript> ().SoundSprite =
			new[] { Asset<Sprite> ("SoundOn"), Asset<Sprite> ("SoundOff") };
		Button ("ResetLevelBtn", setting, 2, 0, 0.4f, 0.3f, -0.5f);

		GameObject reset = Obj ("ResetDailog", null, 18, 0);
		reset.AddComponent<ResetConfirmationDailogScript> ();
		Button ("yesReset", reset, -2.5f, -1, 2, 4, -0.5f).AddComponent<LevelReseterScript> ();
		Button ("noReset", reset, 2.5f, -1, 2, 4, -0.5f);

		// AboutDailogScript's Start moves its dialog to (0, 13, -1), whatever x is given here.
		Button ("HelpDailog", null, 3, 13, 10, 7, -1).AddComponent<HelpDailogScript> ();
		Button ("AboutDailog", null, 0, 13, 10, 7, -1).AddComponent<AboutDailogScript> ();

		GameObject exit = Obj ("ExitDailog", null, 0, 12);
		exit.AddComponent<ExitDailogScript> ();
		Button ("YesBtn", exit, -3, -1, 0.5f, 0.3f, -0.5f).AddComponent<YesExitScript> ();
		Button ("NoBtn", exit, 3, -1, 0.5f, 0.3f, -0.5f).AddComponent<NoExitScript> ();
		Button ("RateBtn", exit, 0, -3, 0.5f, 0.3f, -0.5f).AddComponent<RateIt> ().CID = 10003;

		// These coordinates match the start position that NetworkCheckerDailogSlideScript sets in
		// Start.
		GameObject network = Obj ("NetworkDailog", null, 0, 12, -2);
		network.AddComponent<NetworkCheckerDailogSlideScript> ();
		Button ("ConnectionOkBtn", network, 0, -2, 1.1f, 1.5f, -0.5f);
	}

	/// <summary>An era's page: two spinning models, its Next button and ModBack button.</summary>
	static GameObject ModelPage (int era) {
		GameObject page = Obj ("ModelPage" + era, null, 20, 1);
		GameObject next = Button ("Next" + era, page, 6.5f, -4, 1.1f, 1.5f);
		next.AddComponent<NextButtonClickScriptAftermodelSelected> ();
		GameObject back = Button ("ModBack" + era, page, -7.5f, 3.5f, 1.1f, 1.5f);
		for (int i = 0; i < 2; i++) {
			// Each era has two models: era 1 gives models 1 and 2, era 2 gives 3 and 4, and era 3
			// gives 5 and 6, which match the meshes Engine1 to Engine6.
			int model = era * 2 - 1 + i;
			// The first model of a page stands at x -3 and the second at x 3.
			GameObject go = Button ("Model" + model, page, i == 0 ? -3 : 3, 0, 1, 1);
			go.AddComponent<MeshFilter> ().mesh = Asset<Mesh> ("Engine" + model);
			go.AddComponent<ModelRotation> ().SpineSpeed = 30;
			TrainModelSelectorScript selector = go.AddComponent<TrainModelSelectorScript> ();
			// Both selectors on a page are given that page's Next and ModBack buttons; they differ
			// only by their model number.
			selector.setCountToSelect = model;
			selector.NextButtonObject = next;
			selector.BackButtonObject = back;
		}
		return page;
	}
}
