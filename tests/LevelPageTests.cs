/*
 * Tests for the level page and the loading screen. Each test starts the program anew with
 * Game.Start, taps through the menu to an era, and writes progress keys straight into PlayerPrefs.
 * It then loads LevelPage again so the page reads them, and checks button sprites, labels, the
 * page position, the dots, and which taps add a "loaded" line to the output.
 */
using UnityEngine;
using Xunit;
using static Game;

public class LevelPageTests {
	[Fact]
	public void SavedProgressOfTheChosenEraUnlocksALevelThatASwipeShowsAndATapLoads () {
		Start ("tap PlayBtn", "wait 100", "tap Era1");
		// The keys are set after Start, which empties the prefs, and before the page is loaded
		// again, so the rebuilt page is the first to read them.
		PlayerPrefs.SetInt ("SavedLevel", 1);
		PlayerPrefs.SetInt ("CurrentLevel", 1);
		Do ("load LevelPage", "wait 1");
		Assert.Equal ("Unlocked", Obj ("Level2Btn").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("2", Obj ("Label2").GetComponent<TextMesh> ().text);
		// A drag of -400 pixels moves to the second page without loading anything. Pages is
		// expected at x = -18, within 0.1, and SwipeCount reads 2.
		Assert.DoesNotContain ("loaded", Do ("drag Level1Btn -400 0", "wait 100"));
		Assert.Equal (2, NewSlideScript.SwipeCount);
		Assert.InRange (Pos ("Pages").x, -18.1f, -17.9f);
		Transform dots = Obj ("Dots").transform;
		// Of the page dots, the first is dimmed to alpha 0.5 and the second, for the page now
		// shown, is at full alpha.
		Assert.Equal (0.5f, dots.GetChild (0).GetComponent<SpriteRenderer> ().color.a);
		Assert.Equal (1f, dots.GetChild (1).GetComponent<SpriteRenderer> ().color.a);
		Assert.Contains ("> loaded 2", Do ("tap Level2Btn"));
	}

	[Fact]
	public void TheLastLevelOfThePageWonInAnEraLeavesEveryWonLevelOpen () {
		Start ("tap PlayBtn", "wait 100", "tap Era2");
		// Era 2 keeps its progress under its own keys, spelled as they stand here, while era 1
		// uses SavedLevel and CurrentLevel.
		PlayerPrefs.SetInt ("SavedLevelForEra2", 2);
		PlayerPrefs.SetInt ("CurrentlevelForEra2", 2);
		Do ("load LevelPage", "wait 1", "drag Level1Btn -400 0", "wait 100");
		Assert.Equal ("Unlocked", Obj ("Level2Btn").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("2", Obj ("Label2").GetComponent<TextMesh> ().text);
		Assert.Contains ("> loaded 2", Do ("tap Level2Btn"));
	}

	[Fact]
	public void OnlyLevelOneIsOpenWithoutProgressAndHomeReturnsToTheMenu () {
		// With no progress keys set, every key reads 0, so Level2Btn shows the Locked sprite and a
		// tap on it loads nothing.
		Start ("tap PlayBtn", "wait 100", "tap Era1", "load LevelPage", "wait 1", "drag Level1Btn -400 0", "wait 100");
		Assert.Equal ("Locked", Obj ("Level2Btn").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.DoesNotContain ("loaded", Do ("tap Level2Btn"));
		Assert.Contains ("> loaded Menu", Do ("tap Home"));
	}

	[Fact]
	public void SpaceShowsTheLoadingProgressAndLoadsTheMenu () {
		Start ("load Loading", "wait 1");
		Assert.False (Active ("LoadingBackground"));
		Do ("key space");
		Assert.True (Active ("LoadingBackground") && Active ("ProgressBar"));
		// The 90% is the stub's fixed AsyncOperation.progress of 0.9. The bar's x plus its width
		// is expected to come to 90.
		Assert.Equal (" Loading Progress 90%", Obj ("LoadingText").guiText.text);
		Assert.Equal (90f, Pos ("ProgressBar").x + Obj ("ProgressBar").transform.localScale.x);
		// Frame moves loadingLevel into pending at the end of one frame and loads it at the end of
		// the next, so the Menu arrives one frame after the request.
		Assert.Contains ("> loaded Menu", Do ("wait 1"));
	}
}
