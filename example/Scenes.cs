// The scenes that the game's scripts load, each with only the objects, names, tags, colliders,
// cameras, audio sources and field values that its scripts look up. There is no art: a plain object
// stands where a sprite or a model would. The screen is the world's x,y plane, seen from -z.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Sizes the car arrays of both the car selection screen and the gameplay scene, so the
	/// PriceArray literal below has one price for each of the three cars.
	/// </summary>
	public const int CarCount = 3;

	public static void Build(string name)
	{
		// Gameplay is built for "Game" and for any name that starts with NC_Level_. A name that
		// matches nothing only logs, which leaves the scene empty.
		if (name == "MainMenuScene") MainMenuScene();
		else if (name == "LevelSelection") LevelSelection();
		else if (name == "ModeSelection") ModeSelection();
		else if (name == "Game" || name.StartsWith("NC_Level_")) Gameplay();
		// Placeholders: the help art, and the store, whose purchases can't be made here.
		else if (name == "Instructions" || name == "Store") MainCamera();
		else Debug.Log("no scene " + name);
	}

	/// <summary>
	/// The parent is set before localPosition, so x, y and z are relative to the parent: a child at
	/// (0, 2) under a screen at (0, 0) sits at world (0, 2). A null tag leaves the object
	/// "Untagged".
	/// </summary>
	static GameObject Make(string name, float x, float y, float z, GameObject parent = null, string tag = null)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		if (tag != null) g.tag = tag;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// The box keeps the default scale of one, so a tap hits it within half a unit of its x and y.
	/// Buttons set two units apart never share a tap.
	/// </summary>
	static GameObject Button(string name, float x, float y, GameObject parent, string tag = null)
	{
		GameObject g = Make(name, x, y, 0, parent, tag);
		g.AddComponent<BoxCollider>();
		return g;
	}

	static GameObject DialogButton(string name, float x, float y, GameObject parent, string tag = null)
	{
		GameObject g = Button(name, x, y, parent, tag);
		g.AddComponent<DialogButton>();
		return g;
	}

	static TextMesh Text(string name, float x, float y, GameObject parent)
	{
		return Make(name, x, y, 0, parent).AddComponent<TextMesh>();
	}

	/// <summary>
	/// Tagged so that Camera.main finds it. At z -100 its rays start in front of every object near
	/// z 0.
	/// </summary>
	static Camera MainCamera()
	{
		return Make("MainCamera", 0, 0, -100, null, "MainCamera").AddComponent<Camera>();
	}

	static void MainMenuScene()
	{
		MainCamera();
		// The Java plugin's callbacks are sent to this object.
		Make("Admob", 0, 0, 0).AddComponent<AdMob>();
		GameObject menu = Make("MainMenu", 0, 0, 0);
		menu.AddComponent<AudioSource>();
		MainMenu script = menu.AddComponent<MainMenu>();
		script.PlayButton = Button("PlayButton", 0, 2, menu, "PlayButton");
		// The On and Off buttons of each pair share a place and a tag.
		script.SoundOnButton = Button("SoundOn", -2, 0, menu, "SoundButton");
		script.SoundOffButton = Button("SoundOff", -2, 0, menu, "SoundButton");
		script.MusicOnButton = Button("MusicOn", 2, 0, menu, "MusicButton");
		script.MusicOffButton = Button("MusicOff", 2, 0, menu, "MusicButton");
		Button("helpss", -4, -2, menu, "helpss");
		Button("MoreApps", 0, -2, menu, "MoreApps");
		Button("RateButton", 4, -2, menu, "RateButton");
		script.ExitBackGround = Make("ExitBackGround", 0, 6, 0, menu);
		Button("yes", -1, 0, script.ExitBackGround, "yes");
		Button("no", 1, 0, script.ExitBackGround, "no");
		// Hidden from the start, so the yes and no boxes under it are skipped by raycasts until
		// the script shows it.
		script.ExitBackGround.SetActive(false);
	}

	static void LevelSelection()
	{
		MainCamera();
		GameObject screen = Make("LevelSelection", 0, 0, 0);
		screen.AddComponent<AudioSource>();
		ChangeMissionScript script = screen.AddComponent<ChangeMissionScript>();
		script.levels = Make("Levels", 0, 0, 0, screen);
		// Icons run from x 2·1−11 = −9 to x 2·10−11 = 9, two units apart.
		for (int k = 1; k <= 10; k++)
		{
			// Child 0 is the icon that a tap hits once it has a collider, child 1 its lock.
			GameObject icon = Make("LevelIcon" + k, 2 * k - 11, 0, 0, script.levels);
			Make("Level" + k, 0, 0, 0, icon, "Level" + k);
			Make("Lock" + k, 0, 0, -1, icon);
		}
		script.LoadingView = Make("LoadingView", 0, 5, 0, screen);
		script.LoadingView.SetActive(false);
		Button("BackToMainMenu", 0, -4, screen, "BackToMainMenu");
	}

	static void ModeSelection()
	{
		MainCamera();
		Make("ButtonSoundObject", 0, 0, 0).AddComponent<AudioSource>();
		GameObject modes = Make("ModeSelection", 0, 0, 0);
		ModeSelection mode = modes.AddComponent<ModeSelection>();
		mode.CareerModeButton = DialogButton("CareerModeButton", -3, 0, modes);
		mode.FreeModeButton = DialogButton("FreeModeButton", 3, 0, modes);
		mode.BackButton = DialogButton("ModeBackButton", 0, -4, modes);

		// The car selection is built hidden (see the SetActive(false) at the end). Showing it
		// later runs its OnEnable, and SceneSwitcher holds a direct reference because Find skips
		// hidden objects.
		GameObject screen = Make("CarSelection", 0, 0, 0);
		CarSelectionScript select = screen.AddComponent<CarSelectionScript>();
		select.Cars = new Transform[CarCount];
		select.CarSpecs = new Transform[CarCount];
		// The first car costs nothing.
		select.PriceArray = new int[] { 0, 1500, 3000 };
		for (int i = 0; i < CarCount; i++)
		{
			// Every car shares one place. Only the first spec starts shown.
			select.Cars[i] = Make("Car" + i, 0, 2, 0, screen).transform;
			select.CarSpecs[i] = Make("CarSpec" + i, 0, -2, 0, screen).transform;
			select.CarSpecs[i].gameObject.SetActive(i == 0);
		}
		Text("text_price", 0, 4, screen);
		Text("text_totalcash", 0, 5, screen);
		Make("LockSprite", 0, 2, -1, screen);
		DialogButton("NextButton", 5, 0, screen);
		DialogButton("PrevButton", -5, 0, screen);
		DialogButton("SelectButton", 3, -4, screen);
		DialogButton("BackButton", -3, -4, screen);
		DialogButton("CarBuyButton", 0, -6, screen);
		DialogButton("UnlockAllButton", 5, -6, screen);
		GameObject locked = Make("LockedDialog", 0, 8, 0, screen);
		DialogButton("LockedDialogOkButton", 0, 0, locked);
		screen.SetActive(false);
		Make("SceneSwitcher", 0, 0, 0).AddComponent<SceneSwitcher>().CarSelectionScene = screen;
	}

	/// <summary>
	/// The world lies near the origin: start points along -z, a parking place at x -20, a cone at x 10.
	/// The HUD lies around (100, 100), clear of the world, so taps on it meet nothing else.
	/// </summary>
	static void Gameplay()
	{
		MainCamera();
		// A thin slab from y −2.1 to −1.9, well below the car body, which spans y 0 to 3 when the
		// car stands at y 0.
		Make("Road", 0, -2, 0, null, "Road").AddComponent<BoxCollider>().transform.localScale = new Vector3(1000, 0.2f, 1000);
		// The spots span y −1.1 to −0.9. In z, the front spot spans 0.5 to 2.5 and the back spot
		// −2.5 to −0.5, matching the ±1.5 offsets of the car's front and back markers.
		Make("ParkFrontSpot", -20, -1, 1.5f, null, "ParkFront").AddComponent<BoxCollider>().transform.localScale = new Vector3(4, 0.2f, 2);
		Make("ParkBackSpot", -20, -1, -1.5f, null, "ParkBack").AddComponent<BoxCollider>().transform.localScale = new Vector3(4, 0.2f, 2);
		// A unit box. Moving a car to x 10 makes its body (x ±1, y 0 to 3, z ±2 about the car)
		// overlap the cone's box, which gives OnCollisionEnter on both.
		Make("Cone", 10, 0, 0, null, "cone").AddComponent<BoxCollider>();
		GameObject points = Make("CarPoints", 0, 0, 0);
		// Point i lies at z −30·i, turned 30·i degrees about y. For example, point 3 lies at z
		// −90, turned 90 degrees.
		for (int i = 0; i < 15; i++)
			Make("StartPoint" + i, 0, 0, -30 * i, points).transform.rotation = Quaternion.Euler(0, 30 * i, 0);

		GameObject play = Make("GamePlay", 0, 0, 0);
		CarsManager manager = Make("CarsManager", 0, 0, 0).AddComponent<CarsManager>();
		manager.CarPoints = points;
		manager.GamePlayObject = play;
		manager.Cars = new GameObject[CarCount];
		for (int i = 0; i < CarCount; i++)
		{
			// All cars start hidden at the origin under the same "Car" tag, so only the one that
			// CarsManager shows is found by tag.
			GameObject car = manager.Cars[i] = Make("Car" + i, 0, 0, 0, null, "Car");
			car.AddComponent<CarDriving>();
			GameObject body = Make("CarCollider", 0, 1.5f, 0, car, "CarCollider");
			body.transform.localScale = new Vector3(2, 3, 4);
			body.AddComponent<BoxCollider>();
			body.AddComponent<CheckCollisionWithCone>();
			// The parking markers: front pair over the car's nose, back pair over its tail.
			Make("Cube1", -0.8f, 0.5f, 1.5f, car).AddComponent<Cube1Script>();
			Make("Cube2", 0.8f, 0.5f, 1.5f, car).AddComponent<Cube2Script>();
			Make("Cube3", -0.8f, 0.5f, -1.5f, car).AddComponent<Cube3Script>();
			Make("Cube4", 0.8f, 0.5f, -1.5f, car).AddComponent<Cube4Script>();
			car.SetActive(false);
		}

		GameObject objectives = Make("Objectives", 0, 0, 0, play);
		objectives.AddComponent<Objectives>();
		// Fifteen hidden objective holders, one for each of the fifteen start points.
		for (int i = 0; i < 15; i++)
			Make("ObjectiveLevel" + i, 0, 0, 0, objectives).SetActive(false);

		// The HUD dialogs lie around (100, 100): the stat dialog at y 110 and the objective dialog
		// at y 90.
		GameObject stat = Make("MissionStatDialog", 100, 110, 0, play);
		stat.AddComponent<MissionStatDialog>().objectiveSoundClip = new AudioClip();
		GameObject current = Make("CurrentObjectiveSprite", 0, 0, 0, stat);
		Text("text_current", 0, 0, current);
		Text("text_caption", 0, 1, current).text = "Current Objective";
		GameObject next = Make("NextObjectiveSprite", 0, -2, 0, stat);
		Text("text_next", 0, 0, next);
		Text("text_caption", 0, 1, next).text = "Next Objective";
		Make("ObjectiveTick", 3, 0, 0, stat);

		GameObject objective = Make("ObjectiveDialog", 100, 90, 0, play);
		objective.AddComponent<ObjectiveDialog>();
		DialogButton("CrossButton", 3, 0, objective);
		Text("text_objective", 0, 0, objective);

		GameObject passenger = Make("Passenger", 0, 0, 12, play);
		passenger.AddComponent<Animation>();
		passenger.AddComponent<Passenger>();

		// The pause or game-over layer: its buttons are reached through the HUD camera.
		Camera hud = Make("HUDCamera", 100, 100, -10, play).AddComponent<Camera>();
		GameObject pause = Make("PauseDialog", 100, 100, 0, play);
		PauseDialog pauseDialog = pause.AddComponent<PauseDialog>();
		DialogButton("ResumeButton", -2, 0, pause, "ResumeButton");
		DialogButton("HomeButton", 0, 0, pause, "HomeButton");
		// The object's name and its tag differ; a lookup by tag needs "RetryButton".
		DialogButton("RestartButton", 2, 0, pause, "RetryButton");
		// The game-over layer sits at y 96, below the pause buttons, and stays hidden until it is
		// shown.
		GameObject gameOver = Make("GameOverLayer", 100, 96, 0, play);
		gameOver.SetActive(false);
		GameObject controller = Make("GameController", 0, 0, 0, play);
		// The controller gets the pause dialog directly, so GameResume can hide it.
		controller.AddComponent<GameController>().pauseDialog = pauseDialog;
		PauseOrGameOverLayerScript layer = Make("PauseOrGameOverLayer", 0, 0, 0, play).AddComponent<PauseOrGameOverLayerScript>();
		layer.GameController = controller;
		layer.HUDCamera = hud;
		layer.GameOverLayer = gameOver;
		// Hiding the root keeps every gameplay script asleep. Showing GamePlay wakes them all at
		// once through SetActive.
		play.SetActive(false);
	}
}
