// Levels "1" and "2": tracks as iTween paths in the camera's plane, trains, switches, a signal, a cave,
// a rock, the scenery that follows the era, and the level's buttons and panels.
using UnityEngine;
using static Build;

public static class LevelScenes {
	/// <summary>The speed of every train, in world units a frame.</summary>
	const float speed = 0.05f;

	/// <summary>
	/// One train: the Ready tap starts it on P0; Switch1 sends it by A or by B, Switch2 must be set or
	/// it crashes at the end of C, the signal on D can stop it, its smoke goes off in the cave, and the
	/// rock on E must be blasted before it reaches its station at the end of E.
	/// </summary>
	public static void BuildLevel1 () {
		GameObject cam = Common (1, 1, 100, 150);
		GameObject paths = Obj ("Paths", null, 0, 0);
		Path (paths, "P0", -8, -4, -6, -4);
		Path (paths, "A", -6, -4, -3, -4);
		Path (paths, "B", -6, -4, -6, -2, -3, -2, -3, -4);
		Path (paths, "C", -3, -4, 0, -4);
		Path (paths, "CCrash", 0, -4, 0.8f, -4.8f);
		Path (paths, "D", 0, -4, 6, -4, 6, 2);
		Path (paths, "E", 6, 2, -6, 2);
		Train ("Train", "P0", new[] { "E" }, new[] { "C" }, new[] { "CCrash" }, "P0", "A", "B", "C", "D", "E");

		TrackChanger two = Switch<TrackChanger> ("Switch1", -6, -5);
		two.currentPath = "P0";
		two.ifPath = "A";
		two.elsePath = "B";
		two.trainName = "Train";
		Extend ("ExtendA", "A", "C");
		Extend ("ExtendB", "B", "C");
		Extend ("ExtendD", "D", "E");
		SingleTrackChangerWithDestroy one = Switch<SingleTrackChangerWithDestroy> ("Switch2", 0, -5);
		one.currentPath = "C";
		one.ifPath = "D";
		one.trainName = "Train";

		StopOnSignal signal = Button ("Signal", null, 2, -3, 1, 1).AddComponent<StopOnSignal> ();
		signal.signalOnPath = "D";
		signal.trainName = "Train";
		signal.countToWait = 120;
		signal.isLessX = true;
		signal.redlight = Obj ("RedLight", signal.gameObject, 0, 0.3f, -0.1f);
		signal.greenLight = Obj ("GreenLight", signal.gameObject, 0, -0.3f, -0.1f);
		signal._Red = Obj ("SignalRed", signal.gameObject, 0, 0.7f);
		signal._Green = Obj ("SignalGreen", signal.gameObject, 0, 0.7f);

		Obj ("CaveEnter", null, 6, -2).AddComponent<BoxCollider> ().isTrigger = true;
		Obj ("CaveExit", null, 6, 1).AddComponent<BoxCollider> ().isTrigger = true;

		GameObject rock = Button ("Rock", null, 0, 2, 1.5f, 1.5f);
		RockBlast blast = rock.AddComponent<RockBlast> ();
		blast.trainName = "Train";
		for (int i = 1; i <= 4; i++) {
			GameObject stone = Obj ("Stone" + i, rock, (i - 2.5f) * 0.2f, 0, -0.1f);
			stone.transform.localScale = new Vector3 (0.6f, 0.6f, 1);
			stone.AddComponent<Rigidbody> ();
			stone.AddComponent<MeshFilter> ().mesh = Asset<Mesh> ("Stone");
		}
		GameObject hit = rock.transform.GetChild (0).gameObject;
		hit.AddComponent<BoxCollider> ().isTrigger = true;
		hit.AddComponent<TrainCollisionWithChildStone> ().trainName = "Train";
		Obj ("Rubble", rock, 0, -0.3f);
		Obj ("Dinamite", rock, 0, 0, -0.2f).AddComponent<SpriteRenderer> ().sprite = Asset<Sprite> ("Dinamite");
		blast._Gray = Obj ("RockGray", null, 0, 3);
		blast._Black = Obj ("RockBlack", null, 0, 3);
		GameObject hint = Obj ("DinamiteHint", null, 0, 3.5f);
		hint.AddComponent<SpriteRenderer> ().sprite = Asset<Sprite> ("DinamiteHint");
		hint.AddComponent<DinamiteScript> ();
		cam.GetComponent<Manager> ().rockBlastCount = 1;
	}

	/// <summary>
	/// Two counted trains meet at Switch3, which lets one go on and crashes the other, so it is flipped
	/// between them; on M they reach Switch4, which sends the first to S1 and, flipped, the second to
	/// S2. A third train loops on L and is not counted.
	/// </summary>
	public static void BuildLevel2 () {
		Common (2, 2, 150, 200);
		GameObject paths = Obj ("Paths", null, 0, 0);
		Path (paths, "R0", -8, 2, -4, 2, -4, 0);
		Path (paths, "G0", -8, -4, -4, -4, -4, 0);
		Path (paths, "R0Crash", -4, 0, -3.4f, 0.8f);
		Path (paths, "G0Crash", -4, 0, -3.4f, -0.8f);
		Path (paths, "M", -4, 0, 2, 0);
		Path (paths, "S1", 2, 0, 2, 3, 6, 3);
		Path (paths, "S2", 2, 0, 2, -3, 6, -3);
		Path (paths, "L", 6.5f, -1, 8.5f, -1, 8.5f, 1, 6.5f, 1, 6.5f, -1);
		Train ("RedTrain", "R0", new[] { "S1" }, new[] { "R0" }, new[] { "R0Crash" }, "R0", "M", "S1", "S2");
		Train ("GreenTrain", "G0", new[] { "S2" }, new[] { "G0" }, new[] { "G0Crash" }, "G0", "M", "S1", "S2");
		Train ("LoopTrain", "L", new string[0], new string[0], new string[0], "L").AddComponent<LoopOnPath> ().trainOnPath = "L";

		ReverseTrackChanger merge = Switch<ReverseTrackChanger> ("Switch3", -5, 0);
		merge.RedTrain = "RedTrain";
		merge.GreenTrain = "GreenTrain";
		merge.CurrentRedPath = "R0";
		merge.CurrentGreenPath = "G0";
		merge.NextPath = "M";
		DoubleTrainTrackChanger split = Switch<DoubleTrainTrackChanger> ("Switch4", 3, -1);
		split.RedTrain = "RedTrain";
		split.GreenTrain = "GreenTrain";
		split.CurrentPath = "M";
		split.NextPath1 = "S1";
		split.NextPath2 = "S2";
	}

	/// <summary>The camera with the level's state and sound, the buttons and panels, the terrain and trees.</summary>
	static GameObject Common (int level, int countedTrains, int scoreFor3Stars, int scoreFor2Stars) {
		GameObject cam = Camera ();
		Manager manager = cam.AddComponent<Manager> ();
		manager.TotalNumberOfTrain = countedTrains;
		cam.AddComponent<AudioSource> ().clip = Asset<AudioClip> ("Level" + level + "Sound");
		cam.AddComponent<AudioSourceManagerScript> ();
		WinAndLooseSoundScript sounds = cam.AddComponent<WinAndLooseSoundScript> ();
		sounds.WinClip = Asset<AudioClip> ("Win");
		sounds.LooseClip = Asset<AudioClip> ("Lose");
		cam.AddComponent<GameOver1Script> ().Gover = Obj ("GameOver", null, 0, 0, -2);

		GameObject ground = Obj ("Terrain", null, 0, 0, 5);
		ground.AddComponent<MeshRenderer> ();
		TerraintextureChanger terrain = ground.AddComponent<TerraintextureChanger> ();
		terrain.GreenTexture = Asset<Texture> ("Grass");
		terrain.SandTexture = Asset<Texture> ("Sand");
		terrain.CityTexture = Asset<Texture> ("City");
		Trees (Tree ("Tree1", -7, 4.5f).AddComponent<TreeObjectChanger> ());
		Trees (Tree ("Tree2", 7, 4.5f).AddComponent<Tree2ChangerScript> ());
		Trees (Tree ("Tree3", -7.5f, -1).AddComponent<Tree3ChangerScript> ());
		GameObject bush = Obj ("Tree4", null, 3, 4.5f);
		bush.AddComponent<SpriteRenderer> ();
		TreeObjScript treeSprite = bush.AddComponent<TreeObjScript> ();
		treeSprite.TreeSprites = new[] { Asset<Sprite> ("GreenTree"), Asset<Sprite> ("ModernTree"), Asset<Sprite> ("CityTree") };
		treeSprite.ModernEraScale = new Vector3 (1.2f, 1.2f, 1);
		treeSprite.CityEraScale = new Vector3 (0.8f, 1.5f, 1);

		GameObject pause = Button ("PauseBtn", null, 8, 5, 1.3f, 1.3f);
		pause.AddComponent<PauseBtnScript> ();
		manager.PauseBtn = pause;
		Button ("Ready", null, 0, -1.5f, 2.5f, 1.2f, -1).AddComponent<ReadyScriptOnLevelLoad> ().PauseBtnObject = pause;
		GameObject panel = Obj ("PauseDailog", null, -10, 0, 6);
		panel.AddComponent<OnPauseDailogScript> ().PauseButtonObject = pause;
		Button ("Continue", panel, -0.8f, 0, 1.2f, 1.2f, -0.5f).AddComponent<ContinueBtnScript> ();
		Button ("HomeBtnOnLevel", panel, 0.8f, 0, 1.2f, 1.2f, -0.5f).AddComponent<Level1> ().levelName = "Menu";
		// The saved sound setting, shown on the pause panel and applied again after the background.
		GameObject sound = Obj ("SoundIcon", panel, 0, 1.5f, -0.5f);
		sound.AddComponent<SpriteRenderer> ();
		sound.AddComponent<SoundSpriteChangerScript> ().SoundSprite = new[] { Asset<Sprite> ("SoundOn"), Asset<Sprite> ("SoundOff") };

		manager.TryAgainObject = Button ("TryAgain", null, 0, 0, 2, 1, -2);
		manager.TryAgainObject.AddComponent<TryAgainScript> ();
		GameObject win = Obj ("WinPanel", null, 0, 0, -2);
		manager.GameOverObject = win;
		GameObject stars = Obj ("Stars", win, 0, 1.5f, -0.1f);
		for (int i = 1; i <= 3; i++) Obj ("Star" + i, stars, i * 1.5f - 3, 0);
		LevelCompletedScript score = stars.AddComponent<LevelCompletedScript> ();
		score._for1Star = scoreFor3Stars;
		score._for2Star = scoreFor2Stars;
		// The first star's animation ends with the OnComplete event, which shows its particles.
		GameObject star = stars.transform.GetChild (0).gameObject;
		star.AddComponent<StarAnimationParticleEventEvent> ().Partic = Obj ("StarParticles", star, 0, 0, -0.1f);
		Button ("Next", win, 2, -1.5f, 1.3f, 1.4f, -0.1f).AddComponent<NextlevelAfterLevelCompletedScript> ();
		Button ("LevelBtn", win, -2, -1.5f, 1.3f, 1.4f, -0.1f).AddComponent<Level1> ().levelName = "LevelPage";
		return cam;
	}

	static void Path (GameObject holder, string name, params float[] xy) {
		iTweenPath path = holder.AddComponent<iTweenPath> ();
		path.pathName = name;
		path.nodes = new Vector3[xy.Length / 2];
		for (int i = 0; i < path.nodes.Length; i++) path.nodes [i] = new Vector3 (xy [2 * i], xy [2 * i + 1], 0);
	}

	/// <summary>A train at the start of its first path, with its engine (child 0) and smoke (child 1).</summary>
	static GameObject Train (string name, string start, string[] stops, string[] crashFrom, string[] crashPaths, params string[] paths) {
		GameObject train = Button (name, null, 0, 0, 1, 0.6f);
		train.transform.position = iTweenPath.GetPath (start) [0];
		train.AddComponent<AudioSource> ();
		MoverScript mover = train.AddComponent<MoverScript> ();
		mover.pathNameToStart = start;
		mover.pathToStop = stops;
		mover.pathTrack = paths;
		mover.incValue = new float[paths.Length];
		for (int i = 0; i < paths.Length; i++) mover.incValue [i] = speed / iTween.PathLength (iTweenPath.GetPath (paths [i]));
		mover.trackAccPrevPath = crashFrom;
		mover.dStruckedPath = crashPaths;
		mover.j = 4;
		mover.countToTurn = 4;
		mover.AccTexture = Asset<Texture> ("Crashed");
		mover.CrashSound = Asset<AudioClip> ("Crash");
		mover.duration = 0.5f;
		mover.fromXCam = mover.fromYCam = -0.2f;
		mover.toXCam = mover.toYCam = 0.2f;
		train.AddComponent<ParticleOffInCave> ();

		GameObject engine = Obj (name + "Engine", train, 0, 0, -0.1f);
		engine.AddComponent<MeshFilter> ().mesh = Asset<Mesh> ("Engine");
		engine.AddComponent<MeshRenderer> ().material.mainTexture = Asset<Texture> ("Engine");
		Obj (name + "Smoke", train, 0.3f, 0.4f, -0.1f);
		EngineMeshSelector selector = engine.AddComponent<EngineMeshSelector> ();
		selector.Steam = Obj (name + "Steam", engine, -0.3f, 0.4f, -0.1f);
		for (int model = 1; model <= 6; model++) {
			Set (selector, "mesh" + model, Asset<Mesh> ("Engine" + model));
			if (model != 2) Set (selector, "texture" + model, Asset<Texture> ("Engine" + model));
		}
		selector.texture21 = Asset<Texture> ("Engine2Body");
		selector.texture22 = Asset<Texture> ("Engine2Wheels");
		selector.Model2locoPosition = new Vector3 (0, 0.05f, -0.1f);
		selector.Model3Position = new Vector3 (0, 0.1f, -0.1f);
		selector.Model4Position = new Vector3 (0.05f, 0, -0.1f);
		selector.Model5Position = new Vector3 (0.1f, 0, -0.1f);
		selector.Model6Position = new Vector3 (0, -0.05f, -0.1f);
		return train;
	}

	/// <summary>A switch: its collider, the arrow's animator (child 0) and the black and gray markers.</summary>
	static T Switch<T> (string name, float x, float y) where T : MonoBehaviour, new() {
		GameObject go = Button (name, null, x, y, 1, 1);
		Obj (name + "Arrow", go, 0, 0, -0.1f).AddComponent<Animator> ();
		T script = go.AddComponent<T> ();
		Set (script, "_Black", Obj (name + "Black", go, 0, 0.6f));
		Set (script, "_Gray", Obj (name + "Gray", go, 0, 0.6f));
		return script;
	}

	static void Extend (string name, string from, string to) {
		PathExtender extender = Obj (name, null, 0, 0).AddComponent<PathExtender> ();
		extender.MovingOnPath = from;
		extender.MoveToPath = to;
		extender.trainName = "Train";
	}

	static GameObject Tree (string name, float x, float y) {
		GameObject go = Obj (name, null, x, y, 1);
		go.AddComponent<MeshFilter> ().mesh = Asset<Mesh> ("Tree");
		go.AddComponent<MeshRenderer> ().materials = new[] { Asset<Material> ("Leaves"), Asset<Material> ("Trunk") };
		return go;
	}

	/// <summary>The meshes, materials, textures and shaders of the three eras, set on a tree changer.</summary>
	static void Trees (MonoBehaviour changer) {
		foreach (string era in new[] { "1", "11", "2", "3" }) {
			Set (changer, "mat" + era, Asset<Material> ("TreeMaterial" + era));
			Set (changer, "texture" + era, Asset<Texture> ("TreeTexture" + era));
		}
		foreach (string era in new[] { "1", "2", "3" }) {
			Set (changer, "mesh" + era, Asset<Mesh> ("TreeMesh" + era));
			Set (changer, "shader" + era, Asset<Shader> ("TreeShader" + era));
		}
	}

	/// <summary>Sets a public field by name, as the editor's inspector does.</summary>
	static void Set (object target, string field, object value) {
		target.GetType ().GetField (field).SetValue (target, value);
	}
}
