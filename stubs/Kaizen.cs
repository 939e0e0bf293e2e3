// Stand-in for the studio's Kaizen ads SDK, which no registry here serves: the object in the splash
// scene that lives through every later scene, holds the Unity Ads game id and the player's cash
// (read from PlayerPrefs "PLAYER_CASH"), and prints each ad it is asked to show. Written from the
// game's calls.
using UnityEngine;

public class Kaizen : MonoBehaviour {

	public static Kaizen Ads;
	public static float PLAYER_CASH;
	public string UnityID;

	void Awake () {
		Ads = this;
		DontDestroyOnLoad (gameObject);
		PLAYER_CASH = PlayerPrefs.GetFloat ("PLAYER_CASH", 0);
	}

	public void ShowGamePauseAd () { Debug.Log ("Kaizen: game pause ad"); }
	public void ShowLevelFailedAd () { Debug.Log ("Kaizen: level failed ad"); }
	public void ShowLevelCompleteAd () { Debug.Log ("Kaizen: level complete ad"); }
	public void ShowBackToMainAd () { Debug.Log ("Kaizen: back to main ad"); }
	public void ShowRewardBasedVideo () { Debug.Log ("Kaizen: rewarded video"); }
}
