/*
 * Runs the level select screen. Awake reads nine unlock flags from PlayerPrefs and Start copies
 * them into levelLocks, where slot i gates buttons[i]; an unset flag reads as 0 and leaves its
 * button disabled. Picking a level stores its number in PlayerPositionManager.currentLevel and
 * loads the "loading" scene. A finished rewarded video writes one more flag and reloads this scene
 * so the flags are read again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class LevelLockManager : MonoBehaviour {

	int levelTwo, levelThere, levelFour, levelFive, levelSix, levelSeven, levelEight, levelNine, levelTen;

	public Scrollbar moveSlider;
	public GameObject[] buttons;
	int howManyUnlockedlevels = 0;
	/// <summary>
	/// Slot i holds the flag for level i + 2, so buttons needs at least nine entries in the same
	/// order.
	/// </summary>
	int[] levelLocks =new int[9];
	public float moveValue = 0.01f;

	void Awake () {

		levelTwo = PlayerPrefs.GetInt ("levelTwo");
		levelThere = PlayerPrefs.GetInt ("levelThere");
		levelFour = PlayerPrefs.GetInt ("levelFour");
		levelFive = PlayerPrefs.GetInt ("levelFive");
		levelSix = PlayerPrefs.GetInt ("levelSix");
		levelSeven = PlayerPrefs.GetInt ("levelSeven");
		levelEight = PlayerPrefs.GetInt ("levelEight");
		levelNine = PlayerPrefs.GetInt ("levelNine");
		levelTen = PlayerPrefs.GetInt ("levelTen");
	}

	void Start() {

		levelLocks [0] = levelTwo;
		levelLocks [1] = levelThere;
		levelLocks [2] = levelFour;
		levelLocks [3] = levelFive;
		levelLocks [4] = levelSix;
		levelLocks [5] = levelSeven;
		levelLocks [6] = levelEight;
		levelLocks [7] = levelNine;
		levelLocks [8] = levelTen;

		lockUnlock ();

		if (Kaizen.Ads) {

			if (!Advertisement.isInitialized) {
				
				Advertisement.Initialize (Kaizen.Ads.UnityID);
			}
			Kaizen.Ads.ShowLevelCompleteAd();
		}
	}

	void lockUnlock(){

		for (int i = 0; i < levelLocks.Length; i++) {
		
			var num = levelLocks [i];

			if (num == 0) {

				Debug.Log ("value of num is now  " + num);
				buttons[i].GetComponent<Button> ().interactable = false;
			} else {
				
				// An unlocked button loses its second child and adds one to howManyUnlockedlevels.
				Destroy(buttons[i].transform.GetChild(1).gameObject);
				howManyUnlockedlevels++;
			
			
			}

		}
	}

	/// <summary>
	/// levelNumber is zero-based, matching GameManager's objective, unlock and cash tables.
	/// </summary>
	public void startLevel(int levelNumber){
		
		PlayerPositionManager.currentLevel = levelNumber;
		Application.LoadLevel("loading");
	
	}

	public void backToMain(){
	
		Application.LoadLevel ("startMenu");
	}
	public void backToShop(){
		Application.LoadLevel (Application.loadedLevel - 1);

		if (Kaizen.Ads) {

			Kaizen.Ads.ShowBackToMainAd();
		}
	}

	void unlockLevels(int number){

		switch(number){

		case 0:

			PlayerPrefs.SetInt ("levelTwo", 1);
			break;

		case 1:

			PlayerPrefs.SetInt ("levelThere", 1);
			break;

		case 2:

			PlayerPrefs.SetInt ("levelFour", 1);
			break;

		case 3:

			PlayerPrefs.SetInt ("levelFive", 1);
			break;

		case 4:

			PlayerPrefs.SetInt ("levelSix", 1);
			break;

		case 5:

			PlayerPrefs.SetInt ("levelSeven", 1);
			break;

		case 6:

			PlayerPrefs.SetInt ("levelEight", 1);
			break;

		case 7:

			PlayerPrefs.SetInt ("levelNine", 1);
			break;

		case 8:

			PlayerPrefs.SetInt ("levelTen", 1);
			break;

		}
		// Reloading reruns Awake and Start, so the buttons show the flag just written.
		Application.LoadLevel (Application.loadedLevel);
	}

	public void ShowRewardedVideo ()
	{
		if (Advertisement.IsReady ("rewardedVideo")) {
			var options = new ShowOptions{ resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideo", options);
		}

	}

	void HandleShowResult (ShowResult result)
	{
		Debug.Log ("Reward");
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			// The count of set flags picks the case: with the flags for levels 2 and 3 set it is
			// 2, which writes "levelFour".
			unlockLevels (howManyUnlockedlevels);
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
		}
	}

	public void showRewaredVideoCoins(){

		if (Kaizen.Ads) {

			Kaizen.Ads.ShowRewardBasedVideo();
		}
	}

	public void moveLeft(){
	
	moveSlider.value += moveValue;

	}
	public void moveRight(){

		moveSlider.value -= moveValue;
	}
		
}
