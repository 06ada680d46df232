/*
 * Drives the main menu through scripted steps and checks where its pages and dialogs end up, along
 * with the flags, saved preferences and log lines the presses leave. Start and Do both take steps
 * such as taps, waits, key presses and network or platform switches. They return text in which
 * opened addresses, loaded pages and quitting show as lines beginning with '>'. A page counts as
 * shown when its x is within 0.2 of zero, and as gone once it is beyond 19 to either side.
 */
using UnityEngine;
using Xunit;
using static Game;

public class MenuTests {
	[Fact]
	public void PlaySlidesTheButtonsOffAndTheEraPageInAndBackSlidesThemBack () {
		// Each tap is followed by a wait of 100 so the slide can finish; the buttons leave to the
		// left, the era page comes in from the right, and Back reverses both.
		Start ("tap PlayBtn", "wait 100");
		Assert.True (Pos ("AllButtons").x < -19);
		Assert.InRange (Pos ("EraPage").x, -0.2f, 0.2f);
		Do ("tap EraBack", "wait 100");
		Assert.True (Pos ("EraPage").x > 19);
		Assert.InRange (Pos ("AllButtons").x, -0.2f, 0.2f);
	}

	[Fact]
	public void AnEraShowsItsModelPageWithOneEraFlagAndModBackReturns () {
		// Era 1 is opened and left before Era 2 is opened, so the flag checks show that only the
		// modern flag is set afterwards and the green and city flags are clear.
		Start ("tap PlayBtn", "wait 100", "tap Era1", "wait 100", "tap ModBack1", "wait 100", "tap Era2", "wait 100");
		Assert.True (Pos ("EraPage").x < -19);
		Assert.InRange (Pos ("ModelPage2").x, -0.2f, 0.2f);
		Assert.True (CameraRayCastScript.isModernEraTexture);
		Assert.False (CameraRayCastScript.isGreenEraTexture || CameraRayCastScript.isCityEraTexture);
		Do ("tap ModBack2", "wait 100");
		Assert.True (Pos ("ModelPage2").x > 19);
		Assert.InRange (Pos ("EraPage").x, -0.2f, 0.2f);
	}

	[Fact]
	public void AChosenModelGrowsLightsNextAndNextLoadsTheLevelPage () {
		Start ("tap PlayBtn", "wait 100", "tap Era1", "wait 100");
		// The yaw is read before the tap so the next check can show the chosen model turned. The
		// model also grows to scale 1.5, Next lights fully, ModBack dims to half and the selector
		// count records model 2.
		float turn = Obj ("Model2").transform.eulerAngles.y;
		Do ("tap Model2");
		Assert.NotEqual (turn, Obj ("Model2").transform.eulerAngles.y);
		Assert.Equal (1.5f, Obj ("Model2").transform.localScale.x);
		Assert.Equal (1f, Alpha ("Next1"));
		Assert.Equal (0.5f, Alpha ("ModBack1"));
		Assert.Equal (2, ModelManager.modelSelectorCount);
		Assert.Contains ("> loaded LevelPage", Do ("tap Next1"));
	}

	[Fact]
	public void NextBeforeAChoiceAndModBackAfterOneDoNothing () {
		Start ("tap PlayBtn", "wait 100", "tap Era1", "wait 100");
		// Next loads nothing before a model is chosen. Once a model is chosen, ModBack leaves the
		// model page in place and the count stays at model 1.
		Assert.DoesNotContain ("loaded", Do ("tap Next1"));
		Do ("tap Model1", "tap ModBack1", "wait 100");
		Assert.InRange (Pos ("ModelPage1").x, -0.2f, 0.2f);
		Assert.True (Pos ("EraPage").x < -19);
		Assert.Equal (1, ModelManager.modelSelectorCount);
	}

	[Fact]
	public void SoundButtonTogglesAndSavesTheSoundAndAPressOutsideClosesSettings () {
		Start ("tap SettingBtn", "wait 100", "tap SoundBtn");
		Assert.Equal ("SoundOff", Obj ("SoundBtn").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.True (AudioListener.pause);
		Assert.False (AudioSourceManagerScript.isSoundOn);
		// A single tap on the sound button leaves the click counter at 1 in PlayerPrefs.
		Assert.Equal (1, PlayerPrefs.GetInt ("ClickCounter"));
		Do ("tap SoundBtn");
		Assert.False (AudioListener.pause);
		Assert.True (AudioSourceManagerScript.isSoundOn);
		Assert.InRange (Pos ("SettingDailog").x, -1f, 1f);
		// HelpBtn lies outside the dialog and its gate is shut, so the press only closes settings.
		Do ("tap HelpBtn", "wait 100");
		Assert.Equal (18f, Pos ("SettingDailog").x);
		Assert.Equal (13f, Pos ("HelpDailog").y);
	}

	static readonly string[] progress = { "SavedLevel", "CurrentLevel", "SavedLevelForEra2", "CurrentlevelForEra2", "SavedLevelForEra3", "CurrentlevelForEra3" };

	[Fact]
	public void ResetAsksFirstAndOnlyYesZeroesTheProgress () {
		Start ();
		// Every progress key is set to 2 first, so No can be shown to keep the values and Yes to
		// zero them.
		foreach (string key in progress) PlayerPrefs.SetInt (key, 2);
		Do ("tap SettingBtn", "wait 100", "tap ResetLevelBtn", "wait 100");
		// The reset dialog replaces the settings dialog rather than opening on top of it.
		Assert.True (Pos ("SettingDailog").x > 17);
		Assert.InRange (Pos ("ResetDailog").x, -1f, 1f);
		Do ("tap noReset", "wait 100");
		Assert.Equal (18f, Pos ("ResetDailog").x);
		Assert.All (progress, key => Assert.Equal (2, PlayerPrefs.GetInt (key)));
		Do ("tap SettingBtn", "wait 100", "tap ResetLevelBtn", "wait 100", "tap yesReset", "wait 100");
		Assert.Equal (18f, Pos ("ResetDailog").x);
		Assert.All (progress, key => Assert.Equal (0, PlayerPrefs.GetInt (key)));
	}

	[Theory]
	[InlineData ("HelpBtn", "HelpDailog")]
	[InlineData ("AboutBtn", "AboutDailog")]
	public void ADialogOpensAndAPressOutsideClosesIt (string button, string dialog) {
		Start ("tap " + button, "wait 100");
		Assert.InRange (Pos (dialog).y, 0.9f, 1.1f);
		// A press on the screen's corner, where the ray hits nothing.
		Input.mousePosition = Vector3.zero;
		Input.down = true;
		Do ("wait 1");
		Input.up = true;
		Do ("wait 100");
		Assert.Equal (13f, Pos (dialog).y);
		// With the dialog reopened, tapping SettingBtn only closes the dialog, and settings stays
		// off to the right.
		Do ("tap " + button, "wait 100", "tap SettingBtn", "wait 100");
		Assert.Equal (13f, Pos (dialog).y);
		Assert.True (Pos ("SettingDailog").x > 17);
	}

	[Fact]
	public void ExitOpensByButtonOrEscapeNoClosesItAndYesQuits () {
		Start ("tap ExitBtn", "wait 100");
		Assert.InRange (Pos ("ExitDailog").y, 0.9f, 1.1f);
		Do ("tap NoBtn", "wait 100");
		Assert.Equal (12f, Pos ("ExitDailog").y);
		// Escape opens the exit dialog from the main buttons, unlike on the era page.
		Do ("key Escape", "wait 100");
		Assert.InRange (Pos ("ExitDailog").y, 0.9f, 1.1f);
		Assert.Contains ("> quit", Do ("tap YesBtn"));
	}

	[Fact]
	public void EscapeIsIgnoredOnTheEraPage () {
		Start ("tap PlayBtn", "wait 100", "key Escape", "wait 100");
		Assert.Equal (12f, Pos ("ExitDailog").y);
	}

	[Fact]
	public void RateOpensTheStoreOnlineAndTheNetworkDialogOffline () {
		string online = Start ("tap ExitBtn", "wait 100", "tap RateBtn", "wait 100");
		Assert.Contains ("> opened https://play.google.com/store/apps/details?id=com.examplestudio.traintrackbuilder3d", online);
		Assert.Equal (12f, Pos ("ExitDailog").y);
		// With the network off, Rate opens nothing and shows the network dialog instead, which its
		// OK button then closes.
		string offline = Do ("net off", "tap ExitBtn", "wait 100", "tap RateBtn", "wait 100");
		Assert.DoesNotContain ("opened", offline);
		Assert.InRange (Pos ("NetworkDailog").y, 0.9f, 1.1f);
		Do ("tap ConnectionOkBtn", "wait 100");
		Assert.Equal (12f, Pos ("NetworkDailog").y);
	}

	[Fact]
	public void MoreGamesOpensTheAddressOfItsPlatformOrTheNetworkDialog () {
		Assert.Contains ("> opened http://www.moregames.example/wap/index.aspx?Cid=10004", Start ("tap MoreGameBtn"));
		Assert.Contains ("> opened http://www.moregames.example/wap/index.aspx?Cid=20001", Do ("platform WP8Player", "tap MoreGameBtn"));
		Assert.DoesNotContain ("opened", Do ("net off", "tap MoreGameBtn", "wait 100"));
		Assert.InRange (Pos ("NetworkDailog").y, 0.9f, 1.1f);
	}
}
