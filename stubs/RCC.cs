// Stand-in for the Realistic Car Controller asset (RCC_*), which no registry here serves: a truck
// whose speed in km/h rises while the gas pedal is down and falls back without it, the dashboard
// inputs that read that speed, the dashboard display that shows it, the camera's target and the
// steering settings. Written from the game's scripts, not the asset's code.
using System;
using UnityEngine;
using UnityEngine.UI;

public class RCC_CarControllerV3 : MonoBehaviour {

	public float gasInput;
	public float speed;
	const float acceleration = 50, maxspeed = 150;

	void Update () {
		Rigidbody body = GetComponent<Rigidbody> ();
		if (body && body.isKinematic) speed = 0;
		else if (gasInput > 0) speed = Math.Min (maxspeed, speed + acceleration * gasInput * Time.deltaTime);
		else speed = Math.Max (0, speed - acceleration * Time.deltaTime);
	}
}

public class RCC_DashboardInputs : MonoBehaviour {

	public RCC_CarControllerV3 carController;
	public GameObject RPMNeedle, KMHNeedle, turboGauge, NOSGauge;
	public float KMH;

	void Update () {
		if (carController) KMH = carController.speed;
	}
}

public class RCC_UIDashboardDisplay : MonoBehaviour {

	public RCC_DashboardInputs inputs;
	public Text RPMLabel, KMHLabel;

	void Update () {
		if (inputs && KMHLabel) KMHLabel.text = ((int)inputs.KMH).ToString ();
	}
}

public class RCC_Camera : MonoBehaviour {

	public Transform playerCar;
}

public class RCC_Settings : ScriptableObject {

	public static readonly RCC_Settings instance = new RCC_Settings ();
	public bool useAccelerometerForSteering, useSteeringWheelForSteering;
}
