using UnityEngine;

public class addAudioListner : MonoBehaviour {


	void Start () {

		// Adds the listener three seconds after start instead of at once, so no sound is heard
		// until then.
		Invoke ("soundd", 3.0f);
	
	}


	void soundd(){

		AudioListener audioListner= (AudioListener)gameObject.AddComponent (typeof (AudioListener));
	}
}
