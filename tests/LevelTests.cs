/*
 * Plays levels "1" and "2" through typed commands and checks train paths, positions, active
 * objects, sounds and saved progress. Waits are frame counts at Time.deltaTime of 1/60 s, timed
 * against the schedule in the class comment. Game state is read straight from static fields such
 * as MoverScript.Score, Manager.isOver and ReadyScriptOnLevelLoad.isReady, so each test begins
 * with Game.Start to reset the program.
 */
using UnityEngine;
using Xunit;
using static Game;

public class LevelTests {
	// Frames are counted from the Ready tap; trains run 3 units a second (60 frames). In level "1"
	// the train leaves C for D at frame 160, passes the signal at 200, enters the cave at about 312,
	// leaves it at about 372 and meets the rock at about 511.
	static MoverScript Train (string name) { return Obj (name).GetComponent<MoverScript> (); }
	/// <summary>
	/// The level's music plays from the Camera object; in the stubs isPlaying is set only by Play
	/// and Pause.
	/// </summary>
	static AudioSource LevelSound () { return Obj ("Camera").audio; }

	[Fact]
	public void ReadyStartsTheSoundAndTheTrainsWhichFaceTheirHeading () {
		Start ("load 1", "wait 30");
		// Before Ready the train waits at its start, x = -8.
		Assert.Equal (-8f, Pos ("Train").x);
		int score = MoverScript.Score;
		string ready = Do ("tap Ready", "wait 60");
		Assert.Contains ("> sound Level1Sound plays", ready);
		Assert.True (Active ("PauseBtn"));
		Assert.False (Active ("Ready"));
		// At 3 units a second, 60 frames move the train 3 units, from -8 to about -5, so the check
		// asks only for more than -6.
		Assert.True (Pos ("Train").x > -6);
		// The train faces along +X after Ready. The last argument compares to one decimal place.
		Assert.Equal (90f, Obj ("Train").transform.eulerAngles.y, 1);
		Assert.True (MoverScript.Score > score);
		// Level "2" has three trains; the score still rises by 1 every 10 frames.
		Do ("load 2", "wait 10");
		score = MoverScript.Score;
		Do ("wait 100");
		Assert.Equal (score + 10, MoverScript.Score);
	}

	[Fact]
	public void SwitchesSendTheTrainByTheirSettingAndAnExtenderCarriesItOn () {
		Start ("load 1", "wait 1", "tap Switch1");
		// Tapping Switch1 sets the arrow's isChange animator flag and swaps the gray switch sprite
		// for the black one.
		Assert.True (Obj ("Switch1Arrow").GetComponent<Animator> ().bools ["isChange"]);
		Assert.True (Active ("Switch1Black") && !Active ("Switch1Gray"));
		Do ("tap Switch2", "tap Ready", "wait 100");
		// With both switches tapped, the train is on path B at y = -2 after 100 frames, on C after
		// 200 and on D after 300.
		Assert.Equal ("B", Train ("Train").pathName);
		Assert.Equal (-2f, Pos ("Train").y);
		Do ("wait 100");
		Assert.Equal ("C", Train ("Train").pathName);
		Do ("wait 100");
		Assert.Equal ("D", Train ("Train").pathName);
	}

	[Fact]
	public void ASignalTappedAfterReadyStopsItsTrainUntilItTurnsGreen () {
		Start ("load 1", "wait 1", "tap Signal", "wait 1");
		Assert.True (Active ("GreenLight") && !Active ("RedLight"));
		// A wait of 165 frames is before the signal is passed at frame 200, so this tap turns the
		// light red and holds the train.
		Do ("tap Switch2", "tap Ready", "wait 165", "tap Signal", "wait 1");
		Assert.True (Active ("RedLight") && Active ("SignalRed") && !Active ("GreenLight"));
		Vector3 stopped = Pos ("Train");
		Do ("wait 100");
		// The train stays put for 100 frames, then within the next 30 the light is green again and
		// the train has moved on in +X.
		Assert.Equal (stopped, Pos ("Train"));
		Do ("wait 30");
		Assert.True (Active ("GreenLight") && !Active ("RedLight"));
		Assert.True (Pos ("Train").x > stopped.x);
	}

	[Fact]
	public void ASignalTappedAfterItsTrainPassedItDoesNotStopIt () {
		// By frame 220 the train is past the signal at 200, so the tap neither turns the light red
		// nor stops the train.
		Start ("load 1", "wait 1", "tap Switch2", "tap Ready", "wait 220", "tap Signal", "wait 1");
		Vector3 passing = Pos ("Train");
		Do ("wait 10");
		Assert.False (Active ("RedLight"));
		Assert.True (Pos ("Train").x > passing.x);
	}

	[Fact]
	public void ARockStopsTheTrainUntilItsDynamiteBlastsIt () {
		// By frame 530 the train has met the rock at about 511, so it stands still and the level
		// music is off.
		Start ("load 1", "wait 1", "tap Switch2", "tap Ready", "wait 530");
		Vector3 stopped = Pos ("Train");
		Assert.False (LevelSound ().isPlaying);
		Do ("tap Rock");
		Assert.True (Active ("Dinamite"));
		Assert.False (Active ("DinamiteHint"));
		Do ("wait 180");
		Assert.False (Active ("Dinamite"));
		Assert.True (Active ("Rubble"));
		// After 180 frames the dynamite is gone, rubble shows, and Stone1 has moved from its start
		// point (-0.3, 2, -0.1) while the train still has not moved.
		Assert.NotEqual (new Vector3 (-0.3f, 2, -0.1f), Pos ("Stone1"));
		Assert.Equal (stopped, Pos ("Train"));
		Assert.Contains ("> sound Level1Sound plays", Do ("wait 60"));
		// Within 60 more frames the music plays again and the train moves on, toward smaller x.
		Assert.True (Pos ("Train").x < stopped.x);
	}

	[Fact]
	public void WithNoChargeLeftTheRockTakesNoTapAndTheStoppedTrainFailsTheLevel () {
		Start ("load 1");
		// The charge count is set after the level is built but before its first frame, so it is
		// already 0 when the scripts' Start runs in that frame.
		Obj ("Camera").GetComponent<Manager> ().rockBlastCount = 0;
		Do ("wait 1", "tap Switch2", "tap Ready", "wait 530", "tap Rock");
		Assert.False (Active ("Dinamite"));
		Assert.True (Manager.isOver);
		Do ("wait 60");
		Assert.True (Active ("TryAgain"));
	}

	[Fact]
	public void ATrainAtASwitchSetAgainstItCrashesAndTryAgainReloads () {
		// Without the Switch2 tap, the train reaches a switch set against it by frame 165. The
		// crash puts a vibration and the Crash and Lose sounds in the output.
		string crash = Start ("load 1", "wait 1", "tap Ready", "wait 165");
		Assert.Contains ("> vibration", crash);
		Assert.Contains ("> sound Crash", crash);
		Assert.Contains ("> sound Lose", crash);
		Assert.Equal ("CCrash", Train ("Train").pathName);
		Assert.Equal ("Crashed", Obj ("TrainEngine").renderer.material.mainTexture.name);
		Assert.False (Active ("TrainSmoke"));
		Assert.False (Active ("PauseBtn"));
		// Right after the crash the camera is off its rest point (0, 0, -10). It is back there 60
		// frames later, when TryAgain shows.
		Assert.NotEqual (new Vector3 (0, 0, -10), Pos ("Camera"));
		Assert.False (Active ("TryAgain"));
		Do ("wait 60");
		Assert.Equal (new Vector3 (0, 0, -10), Pos ("Camera"));
		Assert.True (Active ("TryAgain"));
		Assert.Contains ("> loaded 1", Do ("tap TryAgain"));
	}

	[Fact]
	public void TheSecondOfTwoTrainsAtAnUnflippedMergeCrashes () {
		// No switch is flipped in level "2": RedTrain keeps to M, and GreenTrain reaching the
		// merge second goes onto G0Crash, ending the game.
		Start ("load 2", "wait 1", "tap Ready", "wait 170");
		Assert.Equal ("M", Train ("RedTrain").pathName);
		Assert.Equal ("G0Crash", Train ("GreenTrain").pathName);
		Assert.True (Manager.isOver);
	}

	[Fact]
	public void WinningShowsTheStarsPlaysTheWinSoundSavesTheEraAndNextLoadsTheNextLevel () {
		Start ("tap PlayBtn", "wait 100", "tap Era1", "wait 100", "tap Model1", "tap Next1", "tap Level1Btn", "wait 1");
		// Switch2 is tapped after Ready here, and the rock at frame 540. The 400 further frames
		// cover the blast and the run to the station.
		string win = Do ("tap Ready", "tap Switch2", "wait 540", "tap Rock", "wait 400");
		Assert.Contains ("> sound Win", win);
		Assert.True (Active ("Star1") && Active ("Star2") && Active ("Star3"));
		Assert.False (Active ("PauseBtn"));
		// Era 1's progress goes to SavedLevel and CurrentLevel; both read 1 after winning level 1.
		Assert.Equal (1, PlayerPrefs.GetInt ("SavedLevel"));
		Assert.Equal (1, PlayerPrefs.GetInt ("CurrentLevel"));
		Assert.False (Active ("StarParticles"));
		// StarParticles stays off until Star1 receives OnComplete.
		Do ("send Star1 OnComplete");
		Assert.True (Active ("StarParticles"));
		Assert.Contains ("> loaded 2", Do ("tap Next"));
	}

	/// <summary>Level "2" in era 2: Switch3 is flipped between the trains at the merge, Switch4 on M.</summary>
	static string WinLevel2 () {
		// Switch3 is tapped 130 frames after Ready and Switch4 at 250; play ends 450 frames after
		// Ready.
		return Do ("load 2", "wait 1", "tap Ready", "wait 130", "tap Switch3", "wait 120", "tap Switch4", "wait 200");
	}

	[Fact]
	public void BothCountedTrainsAtTheirStationsWinWhileTheLoopingTrainGoesOn () {
		Start ("tap PlayBtn", "wait 100", "tap Era2");
		Assert.Contains ("> sound Win", WinLevel2 ());
		// Only the two counted trains add to noOfCollision. LoopTrain stays on L short of its
		// path's end (fraction < 1).
		Assert.Equal (2, Manager.noOfCollision);
		Assert.Equal ("L", Train ("LoopTrain").pathName);
		Assert.True (Train ("LoopTrain").fraction < 1);
		Assert.Equal (2, PlayerPrefs.GetInt ("SavedLevelForEra2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("CurrentlevelForEra2"));
		// The era 1 key stays 0, since Start emptied the prefs and only era 2's keys were written.
		Assert.Equal (0, PlayerPrefs.GetInt ("SavedLevel"));
		Assert.Contains ("> loaded LevelPage", Do ("tap LevelBtn"));
	}

	[Fact]
	public void ReplayingALevelBelowTheEraProgressKeepsIt () {
		Start ("tap PlayBtn", "wait 100", "tap Era2");
		PlayerPrefs.SetInt ("SavedLevelForEra2", 3);
		PlayerPrefs.SetInt ("CurrentlevelForEra2", 3);
		// With era 2's progress at 3, winning level "2" leaves both era 2 keys at 3 instead of
		// lowering them.
		Assert.Contains ("> sound Win", WinLevel2 ());
		Assert.Equal (3, PlayerPrefs.GetInt ("SavedLevelForEra2"));
		Assert.Equal (3, PlayerPrefs.GetInt ("CurrentlevelForEra2"));
	}

	[Fact]
	public void PauseStopsPlayContinueResumesItAndHomeGoesToTheMenu () {
		Start ("load 1", "wait 1", "tap Switch2", "tap Ready", "wait 20", "tap PauseBtn", "wait 60");
		// Sixty frames after PauseBtn the dialog has slid to about x = 0. The music is off and the
		// train holds still.
		Assert.InRange (Obj ("PauseDailog").transform.localPosition.x, -0.5f, 0.5f);
		Assert.False (LevelSound ().isPlaying);
		Vector3 paused = Pos ("Train");
		Do ("wait 10");
		Assert.Equal (paused, Pos ("Train"));
		Assert.Contains ("> sound Level1Sound plays", Do ("tap Continue", "wait 60"));
		// Continue sends the dialog back to x = -10 and restarts the music and the train. Escape
		// then opens the same dialog.
		Assert.Equal (-10f, Obj ("PauseDailog").transform.localPosition.x);
		Assert.True (Pos ("Train").x > paused.x);
		Do ("key Escape", "wait 60");
		Assert.InRange (Obj ("PauseDailog").transform.localPosition.x, -0.5f, 0.5f);
		Assert.Contains ("> loaded Menu", Do ("tap HomeBtnOnLevel"));
	}

	[Fact]
	public void ContinuingAPauseOpenedBeforeReadyDoesNotStartPlay () {
		// A pause opened and continued before Ready leaves isReady false and the train at its
		// start, -8.
		Start ("load 1", "wait 1", "key Escape", "wait 60", "tap Continue", "wait 60");
		Assert.Equal (-10f, Obj ("PauseDailog").transform.localPosition.x);
		Assert.False (ReadyScriptOnLevelLoad.isReady);
		Assert.Equal (-8f, Pos ("Train").x);
	}

	[Fact]
	public void TheTerrainTreesAndEngineFollowTheChosenEraAndModel () {
		Start ("tap PlayBtn", "wait 100", "tap Era2", "wait 100", "tap Model4", "load 1", "wait 1");
		Assert.Equal ("Sand", Obj ("Terrain").renderer.material.mainTexture.name);
		Assert.Equal ("TreeMesh2", Obj ("Tree1").GetComponent<MeshFilter> ().mesh.name);
		Assert.Equal (20f, Obj ("Tree1").transform.localScale.x);
		Assert.Equal ("TreeTexture2", Obj ("Tree2").renderer.material.mainTexture.name);
		Assert.Equal ("ModernTree", Obj ("Tree4").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("Engine4", Obj ("TrainEngine").GetComponent<MeshFilter> ().mesh.name);
		Assert.Equal ("Engine4", Obj ("TrainEngine").renderer.material.mainTexture.name);
		Assert.False (Active ("TrainSteam"));
		// The green era's trees take its two materials; model 2's engine has three textured slots.
		Start ("tap PlayBtn", "wait 100", "tap Era1", "wait 100", "tap Model2", "load 1", "wait 1");
		Material[] leaves = Obj ("Tree1").renderer.materials;
		Assert.Equal (new[] { "TreeMaterial1", "TreeMaterial11" }, new[] { leaves [0].name, leaves [1].name });
		Assert.Equal ("TreeTexture11", leaves [1].mainTexture.name);
		Material[] engine = Obj ("TrainEngine").renderer.materials;
		// Each of the engine's three material slots is read for its texture name: the body, then
		// wheels twice.
		Assert.Equal (new[] { "Engine2Body", "Engine2Wheels", "Engine2Wheels" }, System.Array.ConvertAll (engine, m => m.mainTexture.name));
		Assert.False (Active ("TrainSteam"));
	}

	[Fact]
	public void ASteamEnginesSmokeGoesOffInTheCave () {
		// Frame 320 falls between entering the cave at about 312 and leaving at about 372, so
		// steam shows and smoke is off. By frame 380 the smoke is back.
		Start ("tap PlayBtn", "wait 100", "tap Era2", "wait 100", "tap Model3", "load 1", "wait 1", "tap Switch2", "tap Ready", "wait 320");
		Assert.True (Active ("TrainSteam"));
		Assert.False (Active ("TrainSmoke"));
		Do ("wait 60");
		Assert.True (Active ("TrainSmoke"));
	}

	[Fact]
	public void TheBackgroundPausesAudioAndTheSavedSoundSettingHoldsAgain () {
		Start ("load 1", "wait 1", "background on");
		Assert.True (AudioListener.pause);
		// Without a saved setting, the audio is unpaused again once the game returns to the
		// foreground.
		Do ("background off", "wait 1");
		Assert.False (AudioListener.pause);
		PlayerPrefs.SetInt ("ClickCounter", 1);
		Do ("load 1", "wait 1", "background on", "background off");
		// With ClickCounter at 1, pause is still off right after the return. It is on one frame
		// later, so the saved setting is applied on the next frame.
		Assert.False (AudioListener.pause);
		Do ("wait 1");
		Assert.True (AudioListener.pause);
	}
}
