/*
 * Menu button handlers for opening links, loading scenes by name behind a loading panel, quitting
 * and requesting a reward video. Start resets the time scale a paused level may have left at 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SocailManager : MonoBehaviour {

	public GameObject loading;

	void Start () {
		Time.timeScale =1;	
	}
	
	void Update () {

	}

	public void openThisLink(string link){

		Application.OpenURL (link);

	}
	public void gotoLevel (string levelName){
		
		Application.LoadLevel (levelName);
		loading.SetActive (true);
	}
	public void getUserName(){

		string name = "";
		PlayerPrefs.SetString ("playerName", name);
	}
	public void quitGame(){

		Application.Quit ();
	}

	public void showRewardVideo(){

		if (Kaizen.Ads) {

			Kaizen.Ads.ShowRewardBasedVideo ();

		} else {
		
			Debug.Log ("Kaizen Ads Instence not found");
		}
	}

}
