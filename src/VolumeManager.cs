using UnityEngine;
using UnityEngine.UI;

public class VolumeManager : MonoBehaviour {


	public Slider volumeSlider;

	public AudioSource mAudioSource;
	
	// Use this for initialization
	
	void Start () 
	{


		mAudioSource.volume = 1;
	}
		
	// Update is called once per frame
	void Update () 
	{
		




			 // Copied every frame; Unity clamps volume to the range 0 to 1.
			 mAudioSource.volume = volumeSlider.value;
	}
}
