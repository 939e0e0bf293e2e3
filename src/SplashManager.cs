/*
 * Shows the splash for four seconds, then loads the "startMenu" scene.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SplashManager : MonoBehaviour {

	void Start () {

		Invoke ("startGame", 4f);
	}
	void startGame(){

		SceneManager.LoadScene ("startMenu");
	}

	void Update () {
		
	}
}
