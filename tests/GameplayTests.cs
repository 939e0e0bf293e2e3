/*
 * Runs the gameplay scene, scene 5, through Play's commands and checks what results. Each test
 * starts from cleared PlayerPrefs and reset statics, then runs waits, presses, gas and touches.
 * Afterwards it reads the scene's objects and texts, the saved PlayerPrefs, and Time.timeScale.
 * Several tests pin a timing by asserting one state before a short wait and the other state after
 * it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests {

	/// <summary>
	/// Reads the string shown by the Text on the named object; GetComponent is called on
	/// GameObject.Find's result, so a missing name throws.
	/// </summary>
	static string Text (string name) {
		return Play.Get<Text> (name).text;
	}

	[Fact]
	public void LevelStartLeavesTheChosenTruckAtTheLevelsStartWithItsItemsAndEnvironment () {
		// Level and truck are zero-based: level 3 and truck 2 lead to objects named levelItems4,
		// startPosition4 and truck3.
		Play.Start (5, level: 3, truck: 2);
		Play.Do ("wait 0.02");
		GameObject truck = Play.Find ("truck3");
		// Exactly one truck is placed under playerHolder, and the camera and dashboard must point
		// at that same instance.
		Assert.Equal (1, Play.Find ("playerHolder").transform.childCount);
		Assert.Same (truck.transform, Play.Get<RCC_Camera> ("carCamera").playerCar);
		RCC_DashboardInputs inputs = Play.Get<RCC_DashboardInputs> ("dashboard");
		Assert.Same (truck.GetComponent<RCC_CarControllerV3> (), inputs.carController);
		Assert.Same (Play.Find ("kmhNeedle"), inputs.KMHNeedle);
		Assert.Same (Play.Get<Text> ("kmhLabel"), Play.Get<RCC_UIDashboardDisplay> ("dashboardDisplay").KMHLabel);
		// Only the chosen level's item set may be spawned.
		Assert.Single (Engine.objects, go => go.name.StartsWith ("levelItems"));
		Assert.True (Play.Find ("levelItems4"));
		Assert.True (Play.Find ("environment(Clone)"));
		Assert.True (Play.Find ("env"));
		Assert.True (Play.Find ("drivingControls"));
		Assert.True (Play.Find ("blockOut"));
		// blockOut is gone within 0.2 s of readForGame, by which time the truck sits exactly on
		// its start position.
		Play.Do ("wait 0.02", "press GameManager readForGame", "wait 0.2");
		Assert.False (Play.Find ("blockOut"));
		Assert.Equal (Play.Find ("startPosition4").transform.position, truck.transform.position);
		// Counting from readForGame, the car camera's AudioListener is still absent at 2.9 s and
		// present by 3.0 s.
		Play.Do ("wait 2.7");
		Assert.Null (Play.Get<AudioListener> ("carCamera"));
		Play.Do ("wait 0.1");
		Assert.NotNull (Play.Get<AudioListener> ("carCamera"));
	}

	[Fact]
	public void ObjectiveShowsWithTimeFrozenThenTheClockCountsDown () {
		// Level index 1 is shown to the player as Level 2.
		Play.Start (5, level: 1);
		Play.Do ("wait 1");
		Assert.Equal ("Level 2: take the load to the destination in time", Text ("objText"));
		// While the objective shows, time is stopped and the clock text stays empty.
		Assert.Equal (0, Time.timeScale);
		Assert.Equal ("", Text ("timeText"));
		Play.Do ("press GameManager readForGame", "wait 1.5");
		Assert.False (Play.Find ("objectiveMenu"));
		Assert.Equal ("00:02:08", Text ("timeText"));
	}

	[Fact]
	public void TheClockShowsHoursAndStopsAtTimesUp () {
		Play.Start (5);
		Play.Do ("wait 0.02", "press GameManager hideObjective");
		// 3661.5 s is 1 h, 1 min and 1.5 s, so after a further 0.02 s the display drops the
		// fraction and shows 01:01:01.
		TimeManager.maxTime = 3661.5f;
		Play.Do ("wait 0.02");
		Assert.Equal ("01:01:01", Text ("timeText"));
		// A time shorter than the next wait runs out within it, showing Time's UP and timesUp, and
		// stopping time.
		TimeManager.maxTime = 0.01f;
		Play.Do ("wait 0.02");
		Assert.Equal ("Time's UP", Text ("timeText"));
		Assert.True (Play.Find ("timesUp"));
		Assert.Equal (0, Time.timeScale);
	}

	[Theory]
	[InlineData (61, 3)]
	[InlineData (60, 2)]
	[InlineData (20, 1)]
	public void StarsRateTheTimeLeftAgainstHalfTheLevelsTime (float timeLeft, int stars) {
		// No wait runs, so givingStars reads maxTime as set. The cases bracket 60 s: 61 gives
		// three stars, exactly 60 gives two, and 20 gives one.
		Play.Start (5);
		TimeManager.maxTime = timeLeft;
		Assert.Equal (stars, Play.Get<TimeManager> ("TimeManager").givingStars ());
	}

	[Fact]
	public void PauseFreezesTimeAndResumeRestartAndBackToMainWork () {
		// Goes through the splash so that the Kaizen object exists to print its pause-ad message.
		Play.FromSplash (5);
		Play.Do ("wait 0.02", "press GameManager readForGame", "wait 1");
		Assert.Contains ("Kaizen: game pause ad", Play.Do ("press GameManager pauseGame", "wait 1"));
		Assert.True (Play.Find ("pauseMenu"));
		Assert.Equal (0, Time.timeScale);
		// The clock loses a second across the resumed second but not across the paused one,
		// because time is frozen while paused.
		Assert.Equal ("00:01:59", Text ("timeText"));
		Play.Do ("press GameManager resumeGame", "wait 1");
		Assert.False (Play.Find ("pauseMenu"));
		Assert.Equal ("00:01:58", Text ("timeText"));
		// restartGame goes through the loading scene; backToMain from there reaches the start
		// menu.
		Play.Do ("press GameManager restartGame", "wait 0.02");
		Assert.Equal ("loading", Play.Scene);
		Play.Do ("wait 0.2", "press GameManager backToMain", "wait 0.02");
		Assert.Equal ("startMenu", Play.Scene);
	}

	[Fact]
	public void DrivingAddsDistanceSavesTheTotalAndSwapsTheRoadAboveTheSpeedLimit () {
		Play.Start (5);
		// Seeded after Clean so it survives; the saved total must become this 1 plus the level's
		// distance.
		PlayerPrefs.SetFloat ("totalDistance", 1);
		Play.Do ("wait 0.02", "press GameManager readForGame", "wait 1");
		Assert.Equal ("0", Text ("levelDistance"));
		DistanceManager distance = Play.Get<DistanceManager> ("DistanceManager");
		// After one second of full gas the road keeps its normal texture; after the second second
		// it has switched to the speed-up texture.
		Play.Do ("gas 1", "wait 1");
		Assert.Same (distance.normalTexture, distance.roadMaterial.mainTexture);
		Play.Do ("wait 1");
		Assert.Same (distance.speedUpTexture, distance.roadMaterial.mainTexture);
		Assert.True (distance.thisLevelDistance > 0.04f);
		Assert.Equal (1 + distance.thisLevelDistance, PlayerPrefs.GetFloat ("totalDistance"), 4);
		// The total text is the saved float rounded to two places, in ToString's default format.
		Assert.Equal (System.Math.Round ((double)PlayerPrefs.GetFloat ("totalDistance"), 2).ToString (), Text ("totalDistance"));
	}

	[Fact]
	public void APointGateShowsThePointsAndAddsFifty () {
		// Clean and Load are called apart so that totalPoints, set between them, survives: 100
		// plus the gate's 50 gives 150.
		Play.Clean ();
		PlayerPrefs.SetInt ("totalPoints", 100);
		Engine.Load (5);
		Play.Do ("wait 0.02", "touch pointGate truck1");
		Assert.Equal ("pointPosition", Play.Find ("points(Clone)").transform.parent.gameObject.name);
		Assert.Equal ("50", Text ("levelPoints"));
		Assert.Equal ("150", Text ("totalPoints"));
		Assert.Equal (150, PlayerPrefs.GetInt ("totalPoints"));
	}

	[Fact]
	public void TrafficHitsTakeHealthAndAtOneTheLevelFails () {
		Play.Start (5);
		// One traffic hit drops the slider into 80 to 90, and the health text mirrors the slider's
		// value exactly.
		Play.Do ("wait 0.02", "press GameManager readForGame", "wait 0.02", "touch trafficCar truck1");
		Slider health = Play.Get<Slider> ("healthSlider");
		Assert.InRange (health.value, 80, 90);
		Assert.Equal (health.value.ToString (), Text ("healthText"));
		Assert.Equal (1, Time.timeScale);
		// At 11, the next hit fails the level: time halves at once, and the failed menu appears
		// between 3.9 and 4.0 s later.
		health.value = 11;
		Play.Do ("touch trafficCar truck1");
		Assert.Equal (0.5f, Time.timeScale);
		Play.Do ("wait 3.9");
		Assert.False (Play.Find ("levelFailedMenu"));
		Play.Do ("wait 0.1");
		Assert.True (Play.Find ("levelFailedMenu"));
	}

	[Fact]
	public void ArrivingShowsFireworksStopsTheTruckAndLaterPaysTheLevel () {
		Play.Start (5);
		// The truck drives for a second before it touches the destination; on arrival the
		// destination camera replaces the car camera.
		Play.Do ("wait 0.02", "press GameManager readForGame", "gas 1", "wait 1", "touch destination truck1");
		Assert.True (Play.Find ("fireWorks"));
		Assert.True (Play.Find ("destinationCamera"));
		Assert.False (Play.Find ("carCamera"));
		Assert.True (Play.Get<AudioSource> ("levelCompleteSound").isPlaying);
		Play.Do ("wait 1.02");
		Assert.Equal (0, Play.Get<RCC_CarControllerV3> ("truck1").speed);
		// Counting from arrival, the complete menu is absent at 6.92 s and shown by 7.02 s. It
		// pays 1000, unlocks levelTwo and stops time.
		Play.Do ("wait 5.9");
		Assert.False (Play.Find ("levelCompleteMenu"));
		Play.Do ("wait 0.1");
		Assert.Equal ("Cash Earned 1000", Text ("cashEarn"));
		Assert.Equal (1000, PlayerPrefs.GetFloat ("PLAYER_CASH"));
		Assert.Equal (1, PlayerPrefs.GetInt ("levelTwo"));
		Assert.Equal (0, Time.timeScale);
	}

	[Theory]
	[InlineData (2, "Cash Earned 3000", "levelFour")]
	[InlineData (7, "Total Cash 8000", "levelNine")]
	[InlineData (9, "Total Cash 12000", null)]
	public void EachLevelPaysItsCashAndOpensTheNextOne (int level, string cash, string unlocked) {
		// levelComplete is pressed with no waits, so the text and unlocks come straight from that
		// call.
		Play.Start (5, level: level);
		Play.Do ("press GameManager levelComplete");
		// The label switches from Cash Earned to Total Cash somewhere between indexes 2 and 7.
		Assert.Equal (cash, Text ("cashEarn"));
		// Every other key must stay 0. Index n unlocks the key named for level n+2, so index 2
		// opens levelFour, and the last index, 9, opens none.
		foreach (string key in new[] { "levelTwo", "levelThere", "levelFour", "levelFive", "levelSix", "levelSeven", "levelEight", "levelNine", "levelTen" })
			Assert.Equal (key == unlocked ? 1 : 0, PlayerPrefs.GetInt (key));
	}

	[Fact]
	public void NextLevelSavesTheCashAndLoadsTheNextLevel () {
		Play.Start (5);
		// Only the in-memory cash is set; nextLevel must write it to PlayerPrefs and move
		// currentLevel from 0 to 1.
		Kaizen.PLAYER_CASH = 2500;
		Play.Do ("press GameManager nextLevel", "wait 0.02");
		Assert.Equal (2500, PlayerPrefs.GetFloat ("PLAYER_CASH"));
		Assert.Equal (1, PlayerPositionManager.currentLevel);
		Assert.Equal ("loading", Play.Scene);
		// After 0.3 s the new level shows the same objective and clock as a fresh start at index
		// 1.
		Play.Do ("wait 0.3");
		Assert.Equal ("Level 2: take the load to the destination in time", Text ("objText"));
		Play.Do ("press GameManager readForGame", "wait 1.5");
		Assert.Equal ("00:02:08", Text ("timeText"));
	}

	[Theory]
	[InlineData ("useBTNnow", false, false)]
	[InlineData ("useTiltNow", true, false)]
	[InlineData ("useStreeingNow", false, true)]
	public void InGameSteeringButtonsSetTheFlags (string button, bool tilt, bool wheel) {
		Play.Start (5);
		// Each flag starts opposite its expected value, so a pass proves the button wrote both
		// flags.
		RCC_Settings.instance.useAccelerometerForSteering = !tilt;
		RCC_Settings.instance.useSteeringWheelForSteering = !wheel;
		Play.Do ("press TruckSwitchManager " + button);
		Assert.Equal (tilt, RCC_Settings.instance.useAccelerometerForSteering);
		Assert.Equal (wheel, RCC_Settings.instance.useSteeringWheelForSteering);
	}

	[Fact]
	public void SuspensionFollowsTheWheelsHeight () {
		Play.Start (5);
		Play.Do ("wait 0.02");
		GameObject part = Play.Find ("suspension");
		// Only y follows the wheel: a wheel at 0.7 puts the suspension at 1.02, an offset of 0.32,
		// while its x and z stay 3 and 4.
		part.transform.localPosition = new Vector3 (3, 0, 4);
		Play.Find ("wheel").transform.localPosition = new Vector3 (1, 0.7f, 2);
		Play.Do ("wait 0.02");
		Assert.Equal ((3f, 1.02f, 4f), (part.transform.localPosition.x, part.transform.localPosition.y, part.transform.localPosition.z));
	}
}
