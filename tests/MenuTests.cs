/*
 * Tests the splash, start menu and settings through Play. It covers the splash timing, menu
 * buttons and scene changes, and the Kaizen and music objects that outlive scene loads. It also
 * covers the steering-mode flags, the settings panel and volume slider, and the quality buttons.
 * Each test begins with Play.Start, so PlayerPrefs and statics are reset first.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests {

	[Fact]
	public void SplashLeadsToTheStartMenuAfterFourSecondsAndKaizenLivesOn () {
		Play.Start (0);
		// The splash still shows at 3.9 s; after 4.1 s in total, the Kaizen object made there is
		// still alive in the showroom.
		Play.Do ("wait 3.9");
		Assert.Equal ("splash", Play.Scene);
		Play.Do ("wait 0.2", "press SocailManager gotoLevel showroom", "wait 0.02");
		Assert.Equal ("showroom", Play.Scene);
		Assert.True (Kaizen.Ads);
	}

	[Fact]
	public void MainMenuButtons () {
		Play.Start (1);
		// The start menu puts time back to 1 on its first frame, even when time was frozen before
		// it loaded.
		Time.timeScale = 0;
		Play.Do ("wait 0.02");
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("OpenURL http://example.com", Play.Do ("press SocailManager openThisLink http://example.com"));
		// Started without the splash, no Kaizen object exists, so the reward button prints the
		// not-found message instead.
		Assert.Contains ("Kaizen Ads Instence not found", Play.Do ("press SocailManager showRewardVideo"));
		PlayerPrefs.SetString ("playerName", "someone");
		// getUserName overwrites the saved name with an empty string.
		Play.Do ("press SocailManager getUserName");
		Assert.Equal ("", PlayerPrefs.GetString ("playerName", null));
		Play.Do ("press SocailManager gotoLevel levelSelection");
		// gotoLevel shows the loading object at once; the target scene is active only after two
		// frames.
		Assert.True (Play.Find ("loading"));
		Play.Do ("wait 0.02", "wait 0.02");
		Assert.Equal ("levelSelection", Play.Scene);
		Play.Do ("press LevelLockManager backToMain", "wait 0.02", "press SocailManager quitGame");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void RewardVideoFromTheMenuAsksKaizen () {
		Play.FromSplash (1);
		Assert.Contains ("Kaizen: rewarded video", Play.Do ("press SocailManager showRewardVideo"));
	}

	[Fact]
	public void OneMusicObjectLivesOnThroughTheMenusAndGoesOnceLoadingRuns () {
		Play.Start (1);
		Play.Do ("wait 0.02", "press SocailManager gotoLevel showroom", "wait 0.02");
		// The single music object survives the trip to the showroom and back without being
		// duplicated. The loading scene destroys it, which Unity's bool check reports as false.
		MusicManager music = Object.FindObjectOfType<MusicManager> ();
		Assert.True (music);
		Play.Do ("press vehicleLockManager backToMain", "wait 0.04");
		Assert.Same (music, Object.FindObjectOfType<MusicManager> ());
		Assert.Single (Engine.objects, go => go.name == "MusicManager");
		Play.Do ("press SocailManager gotoLevel loading", "wait 0.04");
		Assert.False (music);
	}

	[Fact]
	public void SteeringModeButtonsSetTheFlagsAndThePanelAnimates () {
		Play.Start (1);
		RCC_Settings.instance.useAccelerometerForSteering = true;
		RCC_Settings.instance.useSteeringWheelForSteering = true;
		// The start menu clears both steering flags on its first frame, which selects button
		// steering.
		Play.Do ("wait 0.02");
		Assert.False (RCC_Settings.instance.useAccelerometerForSteering || RCC_Settings.instance.useSteeringWheelForSteering);
		Play.Do ("press settingMainMenu tilt");
		Assert.True (RCC_Settings.instance.useAccelerometerForSteering && !RCC_Settings.instance.useSteeringWheelForSteering);
		Play.Do ("press settingMainMenu steering");
		Assert.True (!RCC_Settings.instance.useAccelerometerForSteering && RCC_Settings.instance.useSteeringWheelForSteering);
		Play.Do ("press settingMainMenu buttonC");
		Assert.False (RCC_Settings.instance.useAccelerometerForSteering || RCC_Settings.instance.useSteeringWheelForSteering);
		Animator animator = Play.Get<Animator> ("settingMainMenu");
		Play.Do ("press settingMainMenu panalOn");
		Assert.Equal ("SETTINGpNAL", animator.stateName);
		Play.Do ("press settingMainMenu panalOff");
		Assert.Equal ("SETTINGoOUT", animator.stateName);
	}

	[Fact]
	public void SettingsPanelOpensAndClosesAndTheSliderSetsTheVolume () {
		Play.Start (1);
		Play.Do ("wait 0.02");
		Assert.False (Play.Find ("settingPanal"));
		Play.Do ("press setting showPanal");
		// The slider's value reaches the music volume on the next frame, both in the menu and in
		// the gameplay scene.
		Play.Get<Slider> ("volumeSlider").value = 0.3f;
		Play.Do ("wait 0.02");
		Assert.Equal (0.3f, Play.Get<AudioSource> ("music").volume);
		Play.Do ("press setting cancelPanal");
		Assert.False (Play.Find ("settingPanal"));

		Play.Start (5);
		Play.Get<Slider> ("volumeSlider").value = 0.6f;
		Play.Do ("wait 0.02");
		Assert.Equal (0.6f, Play.Get<AudioSource> ("music").volume);
	}

	[Theory]
	[InlineData (0)]
	[InlineData (1)]
	[InlineData (2)]
	[InlineData (3)]
	[InlineData (4)]
	[InlineData (5)]
	public void QualityButtonsHideTheMenuSetTheLevelAndShowItASecondLater (int level) {
		Play.Start (1);
		// Each quality button hides parent and sets the level at once, then shows parent again
		// between 0.96 and 1.0 s later.
		Play.Do ("wait 0.02", "press qualityManager changeQuality" + level);
		Assert.False (Play.Find ("parent"));
		Assert.Equal (level, QualitySettings.GetQualityLevel ());
		Play.Do ("wait 0.96");
		Assert.False (Play.Find ("parent"));
		Play.Do ("wait 0.04");
		Assert.True (Play.Find ("parent"));
	}
}
