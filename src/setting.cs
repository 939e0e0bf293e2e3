using UnityEngine;
using UnityEngine.UI;

public class setting : MonoBehaviour 
{

	public GameObject settingPanal;
	public Slider volumeSlider;
	public AudioSource mAudioSource;

	// Use this for initialization
	void Start () {

		// The panel always starts closed.
		settingPanal.SetActive(false);


		mAudioSource.volume = 1;
	}
	
	// Update is called once per frame
	void Update () {


		  
		// Runs every frame, so the volume of 1 set in Start only lasts until the first frame.
		mAudioSource.volume = volumeSlider.value;
	}


	public void showPanal()
	{

	
		settingPanal.SetActive(true);

	}

	public void cancelPanal()
	{


		settingPanal.SetActive(false);

	}
}
