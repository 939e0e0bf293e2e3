/*
 * Drives a level's menus and rewards. Awake hides every panel and fills the objective text for
 * PlayerPositionManager.currentLevel, and Start then holds play on the objective panel until it is
 * closed. Pause, time-up, failure and completion each show their panel and stop play by setting
 * Time.timeScale to 0 and TimeManager.isTimerPaused to true; resuming reverses both. Completion
 * also adds cash and writes an unlock flag to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {

	public CymeVoStudio mCymeVo;
	public static GameManager instance;
	public TimeManager mTimeManager;
	public PlayerPositionManager mPlayerPosManager;

	public Text cashEarn;
	public AudioSource levelCompleteSound;
	public GameObject pauseMenu,levelFailedMenu,levelCompleteMenu,timesUp;

	public GameObject objectiveMenu;
	public Text objText;

	void Awake (){

		instance = this;
		// Time.timeScale is global and survives scene loads, so a level reloaded from a paused or
		// finished state would otherwise start frozen.
		Time.timeScale = 1;
		pauseMenu.SetActive (false);
		levelFailedMenu.SetActive (false);
		levelCompleteMenu.SetActive (false);
		objectiveMenu.SetActive (false);
		timesUp.SetActive (false);
		objectiveSetter (PlayerPositionManager.currentLevel);
	}
	void Start () {

		showObjectives ();
		
	}
		
	public void showObjectives(){

		// Both are needed because TimeManager counts down only while isTimerPaused is false,
		// whatever the time scale.
		Time.timeScale = 0;
		objectiveMenu.SetActive (true);
		TimeManager.isTimerPaused = true;
	}

	public void readForGame(){
		Time.timeScale = 1;
		hideObjective ();
	}

	public void hideObjective(){

		objectiveMenu.SetActive (false);
		Time.timeScale = 1;
		TimeManager.isTimerPaused = false;
	}

	public void pauseGame(){

		pauseMenu.SetActive (true);
		Time.timeScale = 0;
		TimeManager.isTimerPaused = true;
		if (Kaizen.Ads) {
			
			Kaizen.Ads.ShowGamePauseAd();
		}
	}

	public void resumeGame(){

		pauseMenu.SetActive (false);
		Time.timeScale = 1;
		TimeManager.isTimerPaused = false;
	}

	public void restartGame(){

		// currentLevel is left unchanged, so the same level starts again.
		Application.LoadLevel("loading");
	}

	/// <summary>
	/// Called by TimeManager when its countdown reaches zero; pausing the timer here stops that
	/// call from repeating every frame.
	/// </summary>
	public void timesUpNow(){


		timesUp.SetActive (true);
		TimeManager.isTimerPaused = true;
		Time.timeScale = 0;
		if (Kaizen.Ads) {

			Kaizen.Ads.ShowLevelFailedAd();
		}
	}

	public void levelFailed(){

		levelFailedMenu.SetActive (true);
		TimeManager.isTimerPaused = true;
		Time.timeScale = 0;
		if (Kaizen.Ads) {

			Kaizen.Ads.ShowLevelFailedAd();
		}
	}

	public void levelComplete(){

		levelCompleteMenu.SetActive (true);
		// Reward and unlock both use the current level before nextLevel increments it.
		cashEarned (PlayerPositionManager.currentLevel);
		unlockLevels(PlayerPositionManager.currentLevel);


		Time.timeScale = 0;
		TimeManager.isTimerPaused = true;

		if (Kaizen.Ads) {

			Kaizen.Ads.ShowLevelCompleteAd();
		}
	}


	public void playLevelCompleteSounds(){
		levelCompleteSound.Play ();
	}

	/// <summary>
	/// Level n shows levelObjectives[n] for n from 0 to 9; any other number leaves objText
	/// unchanged.
	/// </summary>
	void objectiveSetter (int number){

		switch (number) {
		case 0:
			objText.text = mCymeVo.levelObjectives [0];
		
			break;

		case 1:
			objText.text =mCymeVo.levelObjectives [1];
		
			break;

		case 2:
			objText.text =mCymeVo.levelObjectives [2];

			break;

		case 3:
			objText.text =mCymeVo.levelObjectives [3];

			break;

		case 4:
			objText.text =mCymeVo.levelObjectives [4];

			break;

		case 5:
			objText.text =mCymeVo.levelObjectives [5];
			break;

		case 6:
			objText.text =mCymeVo.levelObjectives [6];
			break;

		case 7:
			objText.text =mCymeVo.levelObjectives [7];
			break;

		case 8:
			objText.text =mCymeVo.levelObjectives [8];
			break;

		case 9:
			objText.text =mCymeVo.levelObjectives [9];
			break;
		}
	}

	/// <summary>
	/// Completing level n writes the flag LevelLockManager reads for the next button, e.g. n = 0
	/// writes "levelTwo"; level 9 writes nothing.
	/// </summary>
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

	}

	/// <summary>
	/// Levels 0 to 6 add (n + 1) × 1000, and levels 7, 8 and 9 add 8000, 10000 and 12000. The
	/// assignment inside the concatenation updates the static first, so with 500 saved, finishing
	/// level 2 shows "Cash Earned 3500", then saves it.
	/// </summary>
	void cashEarned (int number){

		switch (number) {

		case 0:

			cashEarn.text = "Cash Earned " + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 1000f);
			PlayerPrefs.SetFloat ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;

		case 1:

			cashEarn.text = "Cash Earned " + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 2000f);
			PlayerPrefs.SetFloat ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;

		case 2:

			cashEarn.text = "Cash Earned " + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 3000f);
			PlayerPrefs.SetFloat ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;

		case 3:

			cashEarn.text = "Cash Earned " + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 4000f);
			PlayerPrefs.SetFloat ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;

		case 4:

			cashEarn.text = "Cash Earned " + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 5000f);
			PlayerPrefs.SetFloat ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;

		case 5:

			cashEarn.text = "Cash Earned " + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 6000f);
			PlayerPrefs.SetFloat ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;

		case 6:

			cashEarn.text = "Cash Earned " + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 7000f);
			PlayerPrefs.SetFloat ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;

		case 7:

			cashEarn.text = "Total Cash " + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 8000f);
			PlayerPrefs.SetFloat ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;

		case 8:

			cashEarn.text = "Total Cash " + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 10000f);
			PlayerPrefs.SetFloat ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;

		case 9:

			cashEarn.text = "Total Cash " + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 12000f);
			PlayerPrefs.SetFloat ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;
		}
	}

	/// <summary>
	/// currentLevel is static and survives the load, so the new scene's Awake methods read the next
	/// level.
	/// </summary>
	public void nextLevel(){
		mTimeManager.setPlayerCash();
		levelCompleteMenu.SetActive (false);
		Time.timeScale = 1;
		unlockLevels (PlayerPositionManager.currentLevel);
		PlayerPositionManager.currentLevel++;
		Application.LoadLevel ("loading");

	}

	public void backToMain(){
		Application.LoadLevel (1);

		if (Kaizen.Ads) {

			Kaizen.Ads.ShowBackToMainAd();
		}
	}
}
