// The LevelPage scene, a row of pages of level buttons, and the loading scene.
using UnityEngine;
using static Build;

public static class LevelPageScene {
	public static readonly string[] levels = { "1", "2" };

	public static void Build () {
		Camera ();
		GameObject pages = Obj ("Pages", null, 0, 0);
		NewSlideScript slide = pages.AddComponent<NewSlideScript> ();
		slide.noOfPages = levels.Length;
		slide.pageWidth = 18;
		LevelUnlockerScript unlocker = Obj ("Unlocker", null, 0, 0).AddComponent<LevelUnlockerScript> ();
		unlocker.unlockSprite = Asset<Sprite> ("Unlocked");
		unlocker.Levels = new GameObject[levels.Length];
		// One level a page; a locked level shows the lock, no number, and takes no tap.
		for (int i = 0; i < levels.Length; i++) {
			GameObject level = Button ("Level" + levels [i] + "Btn", pages, i * slide.pageWidth, 0, 2, 2);
			level.GetComponent<SpriteRenderer> ().sprite = Asset<Sprite> ("Locked");
			level.collider.enabled = false;
			level.AddComponent<LevelLoaderScript> ().levelName = levels [i];
			Obj ("Label" + levels [i], level, 0, 0, -0.1f).AddComponent<TextMesh> ().text = "";
			unlocker.Levels [i] = level;
		}
		unlocker.Levels [0].collider.enabled = true;
		SlideDotScript dots = Obj ("Dots", null, -0.5f, -4.5f).AddComponent<SlideDotScript> ();
		dots.noOfDots = levels.Length;
		// The dot is a prefab: an asset, not an object of the scene.
		dots.dot1 = new GameObject ("Dot");
		dots.dot1.AddComponent<SpriteRenderer> ().sprite = Asset<Sprite> ("Dot");
		Player.objects.Remove (dots.dot1);
		Button ("Home", null, -7.5f, 4.5f, 1.3f, 1.4f).AddComponent<Level1> ().levelName = "Menu";
	}

	public static void BuildLoading () {
		Camera ();
		GameObject screen = Obj ("LoadingScreen", null, 0, 0);
		LoadingScreen loading = screen.AddComponent<LoadingScreen> ();
		loading.levelToLoad = "Menu";
		loading.BackGround = Obj ("LoadingBackground", null, 0, 0, 1);
		loading.BackGround.AddComponent<SpriteRenderer> ().sprite = Asset<Sprite> ("LoadingBackground");
		loading.Text = Obj ("LoadingText", null, 0, 1);
		loading.Text.AddComponent<GUIText> ();
		loading.ProgressLevel = Obj ("ProgressBar", null, 0, -1);
		screen.AddComponent<LoadingStaticScreen> ().LevelToLoad = "Menu";
	}
}
