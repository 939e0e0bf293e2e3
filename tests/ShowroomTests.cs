/*
 * Tests the truck showroom, scene 2: browsing, with its wrap-around, price, rating sliders and
 * play or buy button. It also covers buying with enough or too little cash, choosing a truck for
 * the level selection, and the hood camera toggle. Shop reads the scene's vehicleLockManager, so
 * tests can inspect its index and cars list.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShowroomTests {

	static vehicleLockManager Shop {
		get { return Play.Get<vehicleLockManager> ("vehicleLockManager"); }
	}

	[Fact]
	public void BrowsingShowsOnlyTheSelectedTruckItsPriceRatingsAndPlayOrBuy () {
		// Clean and Load are called apart so that the cash and distance seeded between them
		// survive into the scene.
		Play.Clean ();
		PlayerPrefs.SetFloat ("PLAYER_CASH", 2500);
		PlayerPrefs.SetFloat ("totalDistance", 7.5f);
		Engine.Load (2);
		Play.Do ("wait 0.02");
		Assert.Equal ("2500", Play.Get<Text> ("plyerCash").text);
		Assert.True (Play.Find ("playBTN"));
		Assert.False (Play.Find ("buyBTN"));
		// One step right makes truck2 the only active car. It is locked, so buy replaces play, and
		// its price and three ratings are shown.
		Play.Do ("press vehicleLockManager moveRight");
		Assert.Single (Shop.cars, car => car.CarObject.activeSelf);
		Assert.True (Play.Find ("truck2"));
		Assert.Equal ("1000", Play.Get<Text> ("priceText").text);
		Assert.Equal (0.46f, Play.Get<Slider> ("speedSlider").value, 4);
		Assert.Equal (0.55f, Play.Get<Slider> ("powerSlider").value, 4);
		Assert.Equal (0.8f, Play.Get<Slider> ("handlingSlider").value, 4);
		Assert.True (Play.Find ("buyBTN"));
		Assert.False (Play.Find ("playBTN"));
	}

	[Fact]
	public void MovingWrapsAtBothEnds () {
		Play.Start (2);
		// With ten trucks, left from index 0 wraps to 9, and right from 9 wraps back to 0.
		Play.Do ("wait 0.02", "press vehicleLockManager moveLeft");
		Assert.Equal (9, Shop.index);
		Assert.True (Play.Find ("truck10"));
		Play.Do ("press vehicleLockManager moveRight");
		Assert.Equal (0, Shop.index);
		Assert.True (Play.Find ("truck1"));
	}

	[Fact]
	public void BuyingATruckTakesItsPriceSavesTheCashAndOwnsIt () {
		Play.Clean ();
		PlayerPrefs.SetFloat ("PLAYER_CASH", 2500);
		PlayerPrefs.SetFloat ("totalDistance", 7.5f);
		// Both the saved cash and the in-memory cash are set, because buying spends the in-memory
		// value: 2500 minus the 1000 price leaves 1500.
		Kaizen.PLAYER_CASH = 2500;
		Engine.Load (2);
		Play.Do ("wait 0.02", "press vehicleLockManager moveRight", "press vehicleLockManager buyVehicle", "wait 0.02");
		Assert.Equal (1500, PlayerPrefs.GetFloat ("PLAYER_CASH"));
		Assert.Equal (7.5f, PlayerPrefs.GetFloat ("totalDistance"));
		Assert.Equal ("1500", Play.Get<Text> ("plyerCash").text);
		Play.Do ("press vehicleLockManager moveRight");
		Assert.False (Shop.cars [1].isLocked);
		Assert.True (Play.Find ("playBTN"));
	}

	[Fact]
	public void BuyingWithTooLittleCashShowsTheOutOfCashPanelUntilBackToSelection () {
		Play.Start (2);
		Kaizen.PLAYER_CASH = 999;
		// 999 is one short of truck2's 1000 price, so the out-of-cash panel replaces the truck
		// holder and the truck stays locked.
		Play.Do ("wait 0.02", "press vehicleLockManager moveRight", "press vehicleLockManager buyVehicle", "wait 0.02");
		Assert.True (Play.Find ("outOfCash"));
		Assert.False (Play.Find ("truckHolder"));
		Assert.True (Shop.cars [1].isLocked);
		Play.Do ("press vehicleLockManager backToSelection");
		Assert.False (Play.Find ("outOfCash"));
		Assert.True (Play.Find ("truck2"));
	}

	[Fact]
	public void ChoosingATruckStoresItAndLeadsToTheLevelSelection () {
		// Goes through the splash so that the Kaizen object exists; two steps right make index 2
		// the selected truck.
		Play.FromSplash (2);
		Assert.Contains ("Kaizen: rewarded video", Play.Do ("press vehicleLockManager showRewaredVideo"));
		Play.Do ("press vehicleLockManager moveRight", "press vehicleLockManager moveRight", "press vehicleLockManager playGame", "wait 0.02");
		Assert.Equal (2, TruckSwitchManager.SELECTED_TRUCK);
		Assert.Equal ("levelSelection", Play.Scene);
		Play.Do ("press LevelLockManager backToShop", "wait 0.02", "press vehicleLockManager backToMain", "wait 0.02");
		Assert.Equal ("startMenu", Play.Scene);
	}

	[Fact]
	public void HoodCameraTogglesWithTheDrivingControlsAndTheDashboardFollowsTheTruck () {
		Play.Start (2);
		Play.Do ("wait 0.02");
		Assert.False (Play.Find ("rccControls"));
		// hoodOnOff swaps the main camera for the shown truck's hood camera and shows the driving
		// controls. It also ties the dashboard to that truck, and a second press undoes the swap.
		Play.Do ("press vehicleLockManager moveRight", "wait 0.02", "press inner hoodOnOff", "wait 0.02");
		Assert.True (Play.Find ("hoodCamera2"));
		Assert.False (Play.Find ("mainCamera"));
		Assert.True (Play.Find ("rccControls"));
		Assert.Same (Play.Get<RCC_CarControllerV3> ("truck2"), Play.Get<RCC_DashboardInputs> ("dashboard").carController);
		Play.Do ("press inner hoodOnOff", "wait 0.02");
		Assert.False (Play.Find ("hoodCamera2"));
		Assert.True (Play.Find ("mainCamera"));
		Assert.False (Play.Find ("rccControls"));
	}
}
