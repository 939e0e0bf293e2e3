/*
 * Tests the level selection and loading scenes. It checks which level buttons are open and the
 * unlocks that rewarded videos grant. It also checks the scrollbar buttons and the loading bar's
 * hand-over to gameplay. HeldLoad reads LoadingManager's private load by reflection, so the tests
 * can check that this same operation finishes and can be allowed to activate.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class LevelTests {

	// LoadingManager's load of scene 5, which only its private field holds.
	static AsyncOperation HeldLoad () {
		return (AsyncOperation)typeof (LoadingManager).GetField ("asyncOper", BindingFlags.NonPublic | BindingFlags.Instance).GetValue (Play.Get<LoadingManager> ("LoadingManager"));
	}

	[Fact]
	public void LevelSelectionLocksAndOpensLevelsAndStartsTheChosenOne () {
		// levelTwo is seeded after Clean; the 4.1 s wait passes the splash before levelSelection
		// is loaded by hand.
		Play.Start (0);
		PlayerPrefs.SetInt ("levelTwo", 1);
		Play.Do ("wait 4.1");
		Application.LoadLevel ("levelSelection");
		Play.Do ("wait 0.04");
		Assert.True (Advertisement.isInitialized);
		Assert.True (Play.Get<Button> ("level2").interactable);
		Assert.False (Play.Find ("level2Lock"));
		Assert.False (Play.Get<Button> ("level3").interactable);
		Assert.True (Play.Find ("level3Lock"));
		// Each moveLeft raises the scrollbar by 0.01 and each moveRight lowers it by 0.01: two
		// lefts give 0.02, and one right returns it to 0.01.
		Play.Do ("press LevelLockManager moveLeft", "press LevelLockManager moveLeft");
		Assert.Equal (0.02f, Play.Get<Scrollbar> ("moveSlider").value, 4);
		Play.Do ("press LevelLockManager moveRight");
		Assert.Equal (0.01f, Play.Get<Scrollbar> ("moveSlider").value, 4);
		Play.Do ("press LevelLockManager startLevel 1", "wait 0.02");
		Assert.Equal (1, PlayerPositionManager.currentLevel);
		Assert.Equal ("loading", Play.Scene);
	}

	[Fact]
	public void AWatchedVideoOpensTheNextLockedLevel () {
		Play.FromSplash (3);
		// Videos open locked levels in order: the first opens level 2, the second level 3, and
		// level 4 stays locked.
		Play.Do ("wait 0.02", "press LevelLockManager ShowRewardedVideo", "wait 0.04");
		Assert.Equal (1, PlayerPrefs.GetInt ("levelTwo"));
		Assert.True (Play.Get<Button> ("level2").interactable);
		Play.Do ("press LevelLockManager ShowRewardedVideo", "wait 0.04");
		Assert.Equal (1, PlayerPrefs.GetInt ("levelThere"));
		Assert.True (Play.Get<Button> ("level3").interactable);
		Assert.False (Play.Get<Button> ("level4").interactable);
		Assert.Contains ("Kaizen: rewarded video", Play.Do ("press LevelLockManager showRewaredVideoCoins"));
	}

	[Fact]
	public void LoadingFollowsTheLoadAndHandsOverToGameplayPastPointEight () {
		Play.Start (4);
		Play.Do ("wait 0.18");
		Text loadingText = Play.Get<Text> ("loadingText");
		// At 0.18 s the bar shows 0.8 while the scene is still loading; 0.02 s later the text
		// changes and gameplay is active.
		Assert.Equal (0.8f, Play.Get<Slider> ("loadingSlider").value, 4);
		Assert.Equal ("Loading...", loadingText.text);
		Assert.Equal ("loading", Play.Scene);
		var load = HeldLoad ();
		Play.Do ("wait 0.02");
		Assert.Equal ("Almost Ready", loadingText.text);
		Assert.Equal ("gameplay", Play.Scene);
		// The held load itself hands over, so no second load waits behind it.
		Assert.True (load.isDone);
	}

	[Fact]
	public void ActivateSceneAllowsActivation () {
		Play.Start (4);
		// ActivateScene must set the flag on the held load itself.
		Play.Do ("wait 0.02", "press LoadingManager ActivateScene");
		var load = HeldLoad ();
		Assert.True (load.allowSceneActivation);
	}
}
