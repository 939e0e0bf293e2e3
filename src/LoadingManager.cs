/*
 * Loads build scene 5 in the background with activation held back, mirrors its progress on the
 * slider each frame, and once progress passes 0.8 shows a ready message and lets the scene
 * activate.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingManager : MonoBehaviour {

	public Text loadingText;
	public string LevelName;
	public Slider loadingSlider;

	AsyncOperation asyncOper;

	public bool ok = false;

	void Start(){

		startLoading ();
	}

	public void startLoading(){
		
		StartCoroutine (load ());
	}

		IEnumerator load(){

			asyncOper = SceneManager.LoadSceneAsync(5);
			// A held load stops reporting progress at 0.9, so the threshold in Update has to stay
			// below that.
			asyncOper.allowSceneActivation = false;
			yield return asyncOper;

		}

		void AlmostReady(){
			loadingText.text = "Almost Ready";
		}

	public void ActivateScene(){

		asyncOper.allowSceneActivation = true;
	}
		void Update(){

		loadingSlider.value = asyncOper.progress;
			Debug.Log (asyncOper.progress);

		// Past 0.8 the held load is allowed to activate, and ok keeps it from running on later
		// frames.
		if (asyncOper.progress > 0.8f && !ok) {

				AlmostReady ();
			ActivateScene ();
			ok = true;

			}
		}

	}
