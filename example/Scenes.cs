// The scenes in build order, as the Unity host builds them: each creates its objects, adds their
// components and sets the fields its scene file sets in the Inspector. Prefabs sit under an inactive
// holder. Level data, truck data and texts are plain placeholders.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {

	/// <summary>
	/// Build order: a load by number indexes this array, so 0 is splash and 5 is gameplay.
	/// </summary>
	public static readonly string[] Names = { "splash", "startMenu", "showroom", "levelSelection", "loading", "gameplay" };
	/// <summary>
	/// One price per showroom truck, read by truck index 0 to 9, so it needs ten entries.
	/// </summary>
	static readonly float[] truckPrices = { 0, 1000, 3000, 5000, 8000, 12000, 16000, 20000, 25000, 30000 };
	/// <summary>
	/// Handed unchanged to the gameplay level data, one time per level.
	/// </summary>
	static readonly int[] levelTimes = { 120, 130, 140, 150, 160, 170, 180, 190, 200, 210 };

	/// <summary>
	/// Must run before Engine.Load, which passes Scenes[index] to Builder.
	/// </summary>
	public static void Use () {
		Engine.Scenes = Names;
		Engine.Builder = Build;
	}

	/// <summary>
	/// The engine holds back Awake while this runs, so every field set here is in place before any
	/// component of the scene wakes. A name not listed builds an empty scene.
	/// </summary>
	static void Build (string scene) {
		switch (scene) {
		case "splash":
			// Kaizen's Awake keeps its object across scene loads, so only splash creates it.
			Add<Kaizen> ("Kaizen").UnityID = "1000000";
			Add<SplashManager> ("SplashManager");
			break;
		case "startMenu":
			StartMenu ();
			break;
		case "showroom":
			Showroom ();
			break;
		case "levelSelection":
			LevelSelection ();
			break;
		case "loading":
			LoadingManager loading = Add<LoadingManager> ("LoadingManager");
			loading.loadingText = Label ("loadingText", "Loading...");
			loading.loadingSlider = Bar ("loadingSlider", 0);
			loading.LevelName = "gameplay";
			break;
		case "gameplay":
			Gameplay ();
			break;
		}
	}

	/// <summary>
	/// Objects left inactive here, or placed under an inactive parent, are skipped when the scene's
	/// components are woken; they wake only when SetActive later makes them active in the
	/// hierarchy.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, bool active = true, string tag = "Untagged") {
		var go = new GameObject (name) { tag = tag };
		if (parent) go.transform.SetParent (parent.transform);
		go.SetActive (active);
		return go;
	}

	/// <summary>
	/// Each call makes a new object named name for the one component; several components on one
	/// object need AddComponent on that object instead.
	/// </summary>
	static T Add<T> (string name, GameObject parent = null) where T : Component {
		return Obj (name, parent).AddComponent<T> ();
	}

	static Text Label (string name, string text, GameObject parent = null) {
		Text label = Add<Text> (name, parent);
		label.text = text;
		return label;
	}

	/// <summary>
	/// maxValue is set first because a Slider clamps value to its range, so Bar("healthSlider",
	/// 100, 100) would otherwise end at 1. Bars have no parent parameter and are always made at the
	/// root.
	/// </summary>
	static Slider Bar (string name, float value, float maxValue = 1) {
		Slider slider = Add<Slider> (name);
		slider.maxValue = maxValue;
		slider.value = value;
		return slider;
	}

	static void StartMenu () {
		Add<MusicManager> ("MusicManager");
		SocailManager social = Add<SocailManager> ("SocailManager");
		// The loading object starts inactive, so its label below stays asleep until loading is
		// activated.
		social.loading = Obj ("loading", active: false);
		Label ("loadingText", "Loading...", social.loading);
		GameObject menu = Obj ("settingMainMenu");
		// The Animator is added to the same object as settingMainMenu and handed to it.
		menu.AddComponent<settingMainMenu> ().settingAnimator = menu.AddComponent<Animator> ();
		setting settings = Add<setting> ("setting");
		settings.settingPanal = Obj ("settingPanal");
		settings.volumeSlider = Bar ("volumeSlider", 1);
		// Bar cannot take a parent, so the volume slider is moved under the panel after it is
		// made.
		settings.volumeSlider.transform.SetParent (settings.settingPanal.transform);
		settings.mAudioSource = Add<AudioSource> ("music");
		Add<qualityManager> ("qualityManager");
		// The tag is set through the Text component, which writes it to its object.
		Label ("parent", "Main Menu").tag = "parent";
	}

	static void Showroom () {
		GameObject holder = Obj ("truckHolder");
		// Ten trucks, truck1 to truck10, all under truckHolder; truck n pairs with price index n -
		// 1.
		GameObject[] trucks = Enumerable.Range (1, 10).Select (n => Obj ("truck" + n, holder)).ToArray ();
		foreach (GameObject truck in trucks) truck.AddComponent<RCC_CarControllerV3> ();
		vehicleLockManager shop = Add<vehicleLockManager> ("vehicleLockManager");
		// Stats fall out of the index: for Truck 3 (i = 2) the price is 3000, speed 52, power 60
		// and handeling 75; for Truck 10 (i = 9) they are 30000, 94, 95 and 40.
		shop.cars = trucks.Select ((truck, i) => new Vehicle { CarObject = truck, Name = "Truck " + (i + 1), price = truckPrices [i], speed = 40 + 6 * i, power = 50 + 5 * i, handeling = 85 - 5 * i }).ToArray ();
		shop.levelName = "levelSelection";
		shop.truckHolder = holder;
		shop.outOfCash = Label ("outOfCash", "Not enough cash").gameObject;
		shop.plyerCash = Label ("plyerCash", "");
		shop.priceTextHolder = Obj ("priceTextHolder");
		shop.priceText = Label ("priceText", "", shop.priceTextHolder);
		shop.buyBTN = Add<Button> ("buyBTN").gameObject;
		shop.playBTN = Add<Button> ("playBTN").gameObject;
		shop.speedSlider = Bar ("speedSlider", 0);
		shop.powerSlider = Bar ("powerSlider", 0);
		shop.handlingSlider = Bar ("handlingSlider", 0);

		// This scene's dashboard pair: the display reads from these inputs, and
		// inputs.carController is left unset here.
		RCC_DashboardInputs inputs = Add<RCC_DashboardInputs> ("dashboard");
		RCC_UIDashboardDisplay display = Add<RCC_UIDashboardDisplay> ("dashboardDisplay");
		GameObject controls = Obj ("rccControls");
		display.inputs = inputs;
		display.KMHLabel = Label ("kmhLabel", "0", controls);
		inner hood = Add<inner> ("inner");
		hood.dashBoardInputs = inputs;
		hood.dashBoardDisplay = display;
		hood.mVehicleLockManager = shop;
		// Nine hood cameras, all inactive, alongside the nine car slots, so the tenth truck gets
		// neither here.
		hood.allHoodCameras = Enumerable.Range (1, 9).Select (n => Obj ("hoodCamera" + n, active: false)).ToArray ();
		hood.mainCamera = Obj ("mainCamera");
		hood.rccControls = controls;
		hood.CarSlot1 = trucks [0];
		hood.CarSlot2 = trucks [1];
		hood.CarSlot3 = trucks [2];
		hood.CarSlot4 = trucks [3];
		hood.CarSlot5 = trucks [4];
		hood.CarSlot6 = trucks [5];
		hood.CarSlot7 = trucks [6];
		hood.CarSlot8 = trucks [7];
		hood.CarSlot9 = trucks [8];
	}

	static void LevelSelection () {
		LevelLockManager levels = Add<LevelLockManager> ("LevelLockManager");
		levels.moveSlider = Add<Scrollbar> ("moveSlider");
		// Range(2, 9) yields levels 2 to 10, which is nine buttons and none for level 1. Each
		// button gets a label child and a lock child, such as level2Label and level2Lock.
		levels.buttons = Enumerable.Range (2, 9).Select (n => {
			GameObject button = Add<Button> ("level" + n).gameObject;
			Label ("level" + n + "Label", "Level " + n, button);
			Obj ("level" + n + "Lock", button);
			return button;
		}).ToArray ();
	}

	static void Gameplay () {
		// The level data is made directly rather than added to an object, and the same instance
		// goes to GameManager and TimeManager.
		var levels = new CymeVoStudio { name = "levels", levelTimes = levelTimes, levelObjectives = Enumerable.Range (1, 10).Select (n => "Level " + n + ": take the load to the destination in time").ToArray () };
		// Children of this inactive holder never wake and are never returned by GameObject.Find,
		// so they serve only as originals to copy.
		GameObject prefabs = Obj ("prefabs", active: false);

		GameManager game = Add<GameManager> ("GameManager");
		TimeManager clock = Add<TimeManager> ("TimeManager");
		PlayerPositionManager placing = Add<PlayerPositionManager> ("PlayerPositionManager");
		game.mCymeVo = levels;
		game.mTimeManager = clock;
		game.mPlayerPosManager = placing;
		game.objectiveMenu = Obj ("objectiveMenu");
		game.objText = Label ("objText", "", game.objectiveMenu);
		game.pauseMenu = Label ("pauseMenu", "Paused").gameObject;
		game.levelFailedMenu = Label ("levelFailedMenu", "Level Failed").gameObject;
		game.timesUp = Label ("timesUp", "Times Up").gameObject;
		game.levelCompleteMenu = Obj ("levelCompleteMenu");
		game.cashEarn = Label ("cashEarn", "", game.levelCompleteMenu);
		game.levelCompleteSound = Add<AudioSource> ("levelCompleteSound");
		clock.mCymeVo = levels;
		clock.mGameManager = game;
		clock.timeText = Label ("timeText", "");

		placing.mGameManager = game;
		placing.playerPositions = Enumerable.Range (1, 10).Select (n => Obj ("startPosition" + n)).ToArray ();
		// These are root objects, so position equals localPosition: startPosition1 sits at (100,
		// 0, 0) and startPosition10 at (1000, 0, 450).
		for (int i = 0; i < 10; i++) placing.playerPositions [i].transform.position = new Vector3 (100 * (i + 1), 0, 50 * i);
		placing.levelItems = Enumerable.Range (1, 10).Select (n => Obj ("levelItems" + n, active: false)).ToArray ();
		placing.playerHolder = Obj ("playerHolder");
		placing.blockOut = Label ("blockOut", "Get ready").gameObject;

		Slider healthSlider = Bar ("healthSlider", 100, 100);
		Text healthText = Label ("healthText", "");
		// Ten inactive trucks tagged Player under playerHolder; all ten share the one health
		// slider and health text.
		GameObject[] trucks = Enumerable.Range (1, 10).Select (n => Obj ("truck" + n, placing.playerHolder, false, "Player")).ToArray ();
		foreach (GameObject truck in trucks) {
			truck.AddComponent<RCC_CarControllerV3> ();
			// A Collider that is not a trigger makes a touch with another solid object send
			// OnCollisionEnter, while a touch with a trigger sends OnTriggerEnter.
			truck.AddComponent<Rigidbody> ();
			truck.AddComponent<Collider> ();
			health life = truck.AddComponent<health> ();
			life.healthSlider = healthSlider;
			life.healthText = healthText;
		}
		// Only truck1 gets the wheel, placed at local (1, 0.5, 2), and the suspension that uses
		// it.
		GameObject wheel = Obj ("wheel", trucks [0]);
		wheel.transform.localPosition = new Vector3 (1, 0.5f, 2);
		Add<CymeVoeSuspension> ("suspension", trucks [0]).wheel = wheel;

		GameObject gauges = Obj ("gauges");
		// The gauges are found by these tags, so the tag strings must match exactly.
		Obj ("rpmNeedle", gauges, tag: "RPM Needle");
		Obj ("kmhNeedle", gauges, tag: "KMH Needle");
		Obj ("boost", gauges, tag: "Boost");
		Obj ("nos", gauges, tag: "NoS");
		Label ("rpmLabel", "0", gauges).tag = "RPM Label";
		Label ("kmhLabel", "0", gauges).tag = "KMH Label";
		RCC_DashboardInputs inputs = Add<RCC_DashboardInputs> ("dashboard");
		RCC_UIDashboardDisplay display = Add<RCC_UIDashboardDisplay> ("dashboardDisplay");
		display.inputs = inputs;
		GameObject camera = Obj ("carCamera");
		// The car camera carries both the audio listener script and the RCC_Camera that the
		// switcher gets.
		camera.AddComponent<addAudioListner> ();

		TruckSwitchManager switcher = Add<TruckSwitchManager> ("TruckSwitchManager");
		switcher.CarCam = camera.AddComponent<RCC_Camera> ();
		switcher.dashBoardInputs = inputs;
		switcher.dashBoardDisplay = display;
		// p1 to p10 cover all ten trucks, unlike the showroom's nine slots.
		switcher.p1 = trucks [0];
		switcher.p2 = trucks [1];
		switcher.p3 = trucks [2];
		switcher.p4 = trucks [3];
		switcher.p5 = trucks [4];
		switcher.p6 = trucks [5];
		switcher.p7 = trucks [6];
		switcher.p8 = trucks [7];
		switcher.p9 = trucks [8];
		switcher.p10 = trucks [9];

		DistanceManager distance = Add<DistanceManager> ("DistanceManager");
		distance.thisLevelDistanceLabel = Label ("levelDistance", "0");
		distance.totalDistanceLabel = Label ("totalDistance", "0");
		distance.levelPointText = Label ("levelPoints", "0");
		distance.TotalPointsText = Label ("totalPoints", "0");
		distance.mRCC_UIDashboardDisplay = display;
		// The material and textures are made directly and belong to no object.
		distance.roadMaterial = new Material { name = "road" };
		distance.normalTexture = new Texture { name = "roadNormal" };
		distance.speedUpTexture = new Texture { name = "roadSpeedUp" };
		distance.textureChange = 80;

		GameObject destination = Obj ("destination");
		// The trigger collider means a touch with a truck sends OnTriggerEnter to both objects,
		// each with the other's Collider; Tag matches the trucks' Player tag.
		destination.AddComponent<Collider> ().isTrigger = true;
		DestinationManager arrival = destination.AddComponent<DestinationManager> ();
		arrival.Tag = "Player";
		arrival.fireWorks = Obj ("fireWorks");
		arrival.carCamra = camera;
		arrival.DestinationCamra = Obj ("destinationCamera");

		GameObject gate = Obj ("pointGate");
		gate.AddComponent<Collider> ().isTrigger = true;
		// The points label sits under the inactive prefabs holder, so it stays asleep and unseen
		// until it is copied.
		gate.AddComponent<givePoints> ().points = Label ("points", "+50", prefabs).gameObject;
		Obj ("pointPosition", tag: "pointPosition");
		// The traffic car has a solid collider, so touching it with a truck sends OnCollisionEnter
		// to both.
		Obj ("trafficCar", tag: "TrafficCar").AddComponent<Collider> ();

		VolumeManager volume = Add<VolumeManager> ("VolumeManager");
		volume.volumeSlider = Bar ("volumeSlider", 1);
		volume.mAudioSource = Add<AudioSource> ("music");
		// The environment original sits under prefabs, while env and drivingControls are inactive
		// roots that stay asleep until activated.
		Add<EnvironmentSpawner> ("EnvironmentSpawner").environment = Obj ("environment", prefabs);
		Add<envActivator> ("envActivator").env = Obj ("env", active: false);
		Add<StartupActivator> ("StartupActivator").TargetObject = Obj ("drivingControls", active: false);
	}
}
