/*
 * Adds an AudioListener to this object three seconds after Start.
 */
using UnityEngine;

public class addAudioListner : MonoBehaviour {


	void Start () {

		Invoke ("addListener", 3.0f);
	
	}


	void addListener(){

		gameObject.AddComponent (typeof (AudioListener));
	}
}
