/*
 * Counts down the current level's limit from levelTimes, shown as hh:mm:ss, while isTimerPaused is
 * false, calls GameManager.timesUpNow at zero, and rates the remaining time as stars.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeManager : MonoBehaviour {

	/// <summary>
	/// Starts true so no time passes until GameManager closes the objective panel.
	/// </summary>
	public static bool isTimerPaused = true;
	public static float maxTime = 120f;
	public CymeVoStudio mCymeVo;

	public GameManager mGameManager;

	public Text timeText;

	void Awake(){

		maxTime = mCymeVo.levelTimes [PlayerPositionManager.currentLevel];
	}
	
	void Start () {
	
	}

	public void updatePlayerCash(int cashEarnd){

		Kaizen.PLAYER_CASH += cashEarnd;
		PlayerPrefs.SetFloat ("PLAYER_CASH",Kaizen.PLAYER_CASH);
	}

	public void setPlayerCash(){
		PlayerPrefs.SetFloat ("PLAYER_CASH",Kaizen.PLAYER_CASH);
	}
	
	void Update () {

		if (!isTimerPaused) {
		
			maxTime -= Time.deltaTime;
			timeText.text = timeFormater (maxTime);

			if (maxTime <= 0) {
				mGameManager.timesUpNow ();
				timeText.text = "Time's UP";
			}
		}
	}

	/// <summary>
	/// With a 120 s limit, half is 60: more than 60 s left gives 3 stars, over 20 up to 60 gives 2,
	/// and 20 or less gives 1.
	/// </summary>
	public int givingStars(){

		int stars = 0;

		float half = mCymeVo.levelTimes [PlayerPositionManager.currentLevel] / 2f;

		if (maxTime > half) {
			stars = 3;
		} else if (maxTime <= half && maxTime > 20) {
			stars = 2;
		} else {
			stars = 1;
		}


		return stars;
	}

	string timeFormater(float time){
		
		System.TimeSpan t = System.TimeSpan.FromSeconds (time);
		return string.Format ("{0:D2}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);
	}


}
