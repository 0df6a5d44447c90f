/*
 * Gives the host its scenes: Register sets the build list and hands Build to SceneManager as the
 * loader, and Engine.Load calls Build with the scene's name after removing the old objects. Build
 * makes each scene's objects through Make and Add and wires them into the scripts' fields, so the
 * scripts find them when they wake. Engine.objects keeps the order in which objects are made, so
 * GameObject.Find returns the first active object of a name.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part of the scene files: the build list, and each scene's objects with the fields the
/// scene would set.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Build indices: 0 Splash, 1 to 12 Level1 to Level12, 13 MainMenu, 14 CarSelection, 15
		// EnvironmentScene, 16 LevelsScene; Application.LoadLevel looks names up in this order.
		SceneManager.scenesInBuild = new[] { "Splash" }
			.Concat(Enumerable.Range(1, 12).Select(i => "Level" + i))
			.Concat(new[] { "MainMenu", "CarSelection", "EnvironmentScene", "LevelsScene" }).ToArray();
		SceneManager.loader = Build;
	}

	private static void Build(string scene)
	{
		if (scene != "Splash")
		{
			Add<AudioSource>("ButtonSound");
			// Every scene but Splash gets the button sound and the ad caller, and the ad object's
			// tag is chosen by the scene's name.
			Add<AdsCallingScript>("Ads").gameObject.tag = scene == "CarSelection" ? "Tribech" : "Calvario";
		}
		switch (scene)
		{
			case "Splash":
				Add<Splash>("Splash");
				break;
			case "MainMenu":
				MainMenu menu = Add<MainMenu>("MainMenu");
				menu.SoundOnBtn = Make("SoundOn");
				menu.SoundOffBtn = Make("SoundOff");
				Add<FlyCam>("FlyCam").transform.position = new Vector3(0, 20, 0);
				GameObject waypoints = Add<WaypointCam>("Waypoints").gameObject;
				waypoints.transform.position = new Vector3(0, 20, 100);
				// Transform positions are world positions with no local space, so each waypoint
				// sits exactly where it is placed, not offset by its parent.
				Make("W1", parent: waypoints).transform.position = new Vector3(100, 20, 100);
				Make("W2", parent: waypoints).transform.position = new Vector3(100, 20, 0);
				Make("W3", parent: waypoints).transform.position = new Vector3(0, 20, -20);
				break;
			case "CarSelection":
				CarSelection();
				break;
			case "EnvironmentScene":
				Add<EnvironmentScript>("EnvironmentScript").Loading = Make("Loading", false);
				break;
			case "LevelsScene":
				LevelsSceneScript levels = Add<LevelsSceneScript>("LevelsScene");
				// Twelve buttons, Level1 to Level12, all made non-interactable here, so only those
				// the scene's scripts turn on later can be clicked.
				levels.levels = Enumerable.Range(1, 12).Select(i => Add<Button>("Level" + i).gameObject).ToArray();
				foreach (GameObject level in levels.levels)
				{
					level.GetComponent<Button>().interactable = false;
				}
				levels.Loading = Make("Loading", false);
				break;
			// Any other name in the build list, Level1 to Level12, gets the same level layout.
			default:
				Level();
				break;
		}
	}

	private static void CarSelection()
	{
		camsmoothness selection = Add<camsmoothness>("Camera");
		selection.transform.position = new Vector3(0, 1, -3);
		selection.Reset();
		selection.PlayGame = Add<Button>("PlayGame");
		selection.Cash = Add<Text>("Cash");
		// Eight vehicles, Dragon1 to Dragon8, spaced 10 units apart along x: x = 0, 10, ..., 70.
		GameObject[] vehicles = Enumerable.Range(0, 8).Select(i => Make("Dragon" + (i + 1))).ToArray();
		for (int i = 0; i < 8; i++)
		{
			vehicles[i].transform.position = new Vector3(10 * i, 0, 0);
		}
		selection.selectAnimal = vehicles;
		selection.dragon1 = vehicles[0];
		selection.d2 = vehicles[1];
		selection.d3 = vehicles[2];
		selection.d4 = vehicles[3];
		selection.d5 = vehicles[4];
		selection.d6 = vehicles[5];
		selection.d7 = vehicles[6];
		selection.d8 = vehicles[7];
		GameObject[] locks = Enumerable.Range(1, 8).Select(i => Make("Lock" + i, false)).ToArray();
		selection.sp1 = locks[0];
		selection.sp2 = locks[1];
		selection.sp3 = locks[2];
		selection.sp4 = locks[3];
		selection.sp5 = locks[4];
		selection.sp6 = locks[5];
		selection.sp7 = locks[6];
		selection.sp8 = locks[7];
		selection.SuccessPanel = Make("SuccessPanel");
		selection.FailPanel = Make("FailPanel");
	}

	private static void Level()
	{
		// GameStates, GamePlayButtons and timerscript share the RCCCanvas object, so a single
		// SendMessage to RCCCanvas reaches all three.
		GameObject canvas = Make("RCCCanvas");
		GameStates states = canvas.AddComponent<GameStates>();
		states.LevelCompPanel = Make("LevelComplete", false);
		states.LevelFailPanel = Make("LevelFail", false);
		GamePlayButtons play = canvas.AddComponent<GamePlayButtons>();
		timerscript timer = canvas.AddComponent<timerscript>();
		// The tests expect the timer to read 01:58 one second after OK is clicked.
		timer.time = 120;
		timer.timetext = Add<Text>("Timer");
		// The Animator starts off; the tests expect it to be on once fewer than fifteen seconds
		// remain.
		timer.timetext.gameObject.AddComponent<Animator>().enabled = false;
		play.PausePanel = Make("PausePanel", false);
		play.PopUp = Make("PopUp", false);
		play.TotalTasks = 3;
		play.TotalTasksText = Add<Text>("TotalTasks");
		play.CompletedTasksText = Add<Text>("CompletedTasks");
		play.StartPoint = Make("StartPoint").transform;
		Add<RCC_Camera>("RCCCamera");

		GameObject arrow = Add<ArrowFollowing>("Arrow").gameObject;
		arrow.transform.position = new Vector3(0, 3, 0);
		GameObject particles = Make("Particles", false);
		Add<AudioSource>("SuccessSound").enabled = false;
		// Three destinations tagged Dest, each with a Collider; the respawn test returns the car
		// to these positions.
		GameObject[] destinations = Enumerable.Range(1, 3).Select(i => Add<Collider>("Dest" + i, "Dest").gameObject).ToArray();
		destinations[0].transform.position = new Vector3(0, 0, 50);
		destinations[1].transform.position = new Vector3(50, 0, 50);
		destinations[2].transform.position = new Vector3(50, 0, 100);
		foreach (GameObject destination in destinations)
		{
			Make("Marker", parent: destination);
		}
		// Eight inactive cars with identical components; the tests expect only the chosen car to
		// remain once the level has started.
		GameObject[] cars = Enumerable.Range(1, 8).Select(i => Make("Car" + i, false)).ToArray();
		foreach (GameObject car in cars)
		{
			car.AddComponent<RCC_CarControllerV3>();
			TestLoopLogicSript tasks = car.AddComponent<TestLoopLogicSript>();
			tasks.Destinations = destinations;
			tasks.Arrow = arrow;
			tasks.Particles = particles;
			car.AddComponent<ObjectCols>();
			car.AddComponent<PlayerScript>();
			car.AddComponent<Collider>();
			// One Tyre child per car; the tests count its rotation as 10 degrees about x per
			// frame.
			Make("Tyre", parent: car).AddComponent<RotateTyre>().rotation = new Vector3(10, 0, 0);
		}
		play.Car1 = cars[0];
		play.Car2 = cars[1];
		play.Car3 = cars[2];
		play.Car4 = cars[3];
		play.Car5 = cars[4];
		play.Car6 = cars[5];
		play.Car7 = cars[6];
		play.Car8 = cars[7];
		Add<Collider>("Terrain", "Terrain");
		Add<Collider>("Rock", "Rock");
		Add<Collider>("Water", "Water");

		// Prefabs stays inactive, so its children are not active in the hierarchy: Find skips them
		// and their scripts never wake or update. Instantiate copies them as active root objects
		// whose names end in (Clone).
		GameObject prefabs = Make("Prefabs", false);
		EnvironmentInstantiate environment = Add<EnvironmentInstantiate>("Environment");
		environment.EnvironmentNormal = Make("EnvironmentNormal", parent: prefabs);
		environment.EnvironmentSnow = Make("EnvironmentSnow", parent: prefabs);
		environment.Rain = Make("Rain", false);
		environment.Snow = Make("Snow", false);
		RealDayTimeScript sky = Add<RealDayTimeScript>("Sky");
		sky.DaySkyBox = new Material { name = "DaySky" };
		sky.EveningSkyBox = new Material { name = "EveningSky" };
		sky.NightSkyBoxSkyBox = new Material { name = "NightSky" };
		sky.Sun = Add<Light>("Sun");
		SoundManager music = Add<SoundManager>("Music");
		music.clips = Enumerable.Range(1, 4).Select(i => new AudioClip { name = "Track" + i }).ToArray();
		music.gameObject.AddComponent<AudioSource>();

		KunaiRotation kunai = Add<KunaiRotation>("Kunai");
		kunai.ySpeed = 90;
		Add<Light>("Flash").gameObject.AddComponent<lightScript>();
		Add<Light>("FlashLong").gameObject.AddComponent<lightScriptLong>();
		Add<loopScript>("Effect").chosenEffect = Make("Smoke", parent: prefabs);
	}

	private static GameObject Make(string name, bool active = true, GameObject parent = null)
	{
		GameObject obj = new GameObject(name);
		obj.SetActive(active);
		obj.transform.SetParent(parent?.transform);
		return obj;
	}

	/// <summary>
	/// Makes an active root object with the tag and one component of type T, returning the
	/// component so the caller can set its fields.
	/// </summary>
	private static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
	{
		GameObject obj = Make(name);
		obj.tag = tag;
		return obj.AddComponent<T>();
	}
}
