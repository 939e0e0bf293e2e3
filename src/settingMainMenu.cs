/*
 * Chooses the steering input through the shared RCC_Settings instance and plays the settings
 * panel's show and hide animations. Start and buttonC turn both inputs off, while tilt and
 * steering each enable exactly one.
 */
using UnityEngine;
using UnityEngine.UI;

public class settingMainMenu : MonoBehaviour
{

	public Animator settingAnimator;
	// Use this for initialization
	void Start ()
	{
		
		
		RCC_Settings.instance.useAccelerometerForSteering = false;
		RCC_Settings.instance.useSteeringWheelForSteering = false;

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}



	public void buttonC()
	{


		
		RCC_Settings.instance.useAccelerometerForSteering = false;
		RCC_Settings.instance.useSteeringWheelForSteering = false;
	}


	public void tilt()
	{


		RCC_Settings.instance.useAccelerometerForSteering = true;
		RCC_Settings.instance.useSteeringWheelForSteering = false;
	}


	public void steering()
	{


		RCC_Settings.instance.useAccelerometerForSteering = false;
		RCC_Settings.instance.useSteeringWheelForSteering = true;
	}

	public void panalOn()
	{

		// Plays the animator state with this exact name.
		settingAnimator.Play ("SETTINGpNAL");

	}

	public void panalOff()
	{
		
		settingAnimator.Play ("SETTINGoOUT");
		
	}

}
