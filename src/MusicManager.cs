/*
 * Keeps one music object alive across scenes below build index 4; duplicates and later scenes
 * destroy it.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {

	public static MusicManager instance;

	void Start () {
		if (!instance) {
			instance = this;

		} else {

			Destroy (gameObject);
		}
	}
	
	void Update () {
		if (Application.loadedLevel < 4) {

			DontDestroyOnLoad (gameObject);

		} else {

			Destroy (gameObject);
		}

		
	}
}
