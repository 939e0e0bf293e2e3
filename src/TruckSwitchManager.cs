/*
 * Puts the truck chosen in the showroom into play when the scene starts. Start passes the static
 * SELECTED_TRUCK to switchManager, which calls the matching nowInP method. Each of those methods
 * activates one of the ten truck objects, points the RCC camera and dashboard at it, binds the
 * gauge and label objects again by tag, and destroys the other nine trucks. Update then searches
 * for the RPM and KMH needles again whenever the dashboard has lost them. Three public methods set
 * the shared RCC_Settings steering mode to steering wheel, tilt or buttons.
 */
using UnityEngine;
using UnityEngine.UI;




public class TruckSwitchManager:MonoBehaviour{

	
	/// <summary>
	/// Camera rig whose playerCar is pointed at the chosen truck's transform.
	/// </summary>
	public  RCC_Camera CarCam;
	public RCC_DashboardInputs dashBoardInputs;
	public RCC_UIDashboardDisplay dashBoardDisplay;
	
	/// <summary>
	/// Ten truck objects placed in the scene. The selected one is activated and the other nine are
	/// destroyed, so after Start only one of these fields still refers to a live object.
	/// </summary>
	public GameObject p1;
	public GameObject p2;
	public GameObject p3;
	public GameObject p4;
	public GameObject p5;
	public GameObject p6;
	public GameObject p7;
	public GameObject p8;
	public GameObject p9;
	public GameObject p10;
	/// <summary>
	/// Static, so it keeps its value across scene loads. vehicleLockManager.playGame writes the
	/// showroom index here before loading the level, and Start reads it. It stays 0, the first
	/// truck, if the showroom never sets it.
	/// </summary>
	public static int SELECTED_TRUCK = 0;
	public vehicleSetter[] carInputs;
	
	/// <summary>
	/// Serializable, so each element of carInputs can be filled in the Inspector.
	/// </summary>
	[System.Serializable]
	public class vehicleSetter{
		
		public GameObject RMP_NEEDLE;
		public GameObject KMH_NEEDLE;
		public GameObject boost;
		public  GameObject nos;
		
		public  GameObject boostNeedle;
		public  GameObject nosNeedle;
		
		public Text rmp_needleLabel;
		public Text kmh_needleLable;
		
	}

	void Awake(){
	}
	
	void Start(){

		// Being in Start, this runs after every scene object's Awake has finished, before the tag
		// searches in the nowInP methods.
		switchManager(SELECTED_TRUCK);
		
	}
	
	
	void Update (){
		// Unity's bool test treats a destroyed object as missing as well. If a needle is destroyed
		// or was never found, the tag search repeats every frame until an active tagged object
		// exists. Only the two needles are searched for here; boost, NOS and the labels are bound
		// once in nowInP.
		if(!dashBoardInputs.RPMNeedle) dashBoardInputs.RPMNeedle = GameObject.FindGameObjectWithTag("RPM Needle");
		
		if(!dashBoardInputs.KMHNeedle) dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");
	}
	
	
	/// <summary>
	/// 0 selects p1 and 9 selects p10.
	/// </summary>
	public void switchManager(int truckIndex){
		
		
		// An index outside 0 to 9 matches no case. Then no truck is activated, nothing is
		// destroyed, and the camera and dashboard keep their previous targets.
		switch (truckIndex){
		case 0:
			nowInP1();
			break;
		case 1:
			nowInP2();
			break;
		case 2:
			nowInP3();
			break;
		case 3:
			nowInP4();
			break;
		case 4:
			nowInP5();
			break;
		case 5:
			nowInP6();
			break;
		case 6:
			nowInP7();
			break;
		case 7:
			nowInP8();
			break;
		case 8:
			nowInP9();
			break;
		case 9:
			nowInP10();
			break;
		}
	}


	
	/// <summary>
	/// All ten methods follow the same order. The chosen truck is activated first, because
	/// FindGameObjectWithTag returns only active objects and would miss a tagged gauge under an
	/// inactive truck. Then the camera and dashboard are bound to it and the rest are destroyed.
	/// </summary>
	void nowInP1(){
	
		p1.SetActive(true);
		CarCam.playerCar = p1.transform;
		// GetComponent yields null if this truck has no RCC_CarControllerV3, and the dashboard
		// then has no car to read.
		dashBoardInputs.carController = p1.GetComponent<RCC_CarControllerV3>();
		dashBoardInputs.RPMNeedle =	GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");
		dashBoardInputs.turboGauge = GameObject.FindGameObjectWithTag("Boost");
		dashBoardInputs.NOSGauge = GameObject.FindGameObjectWithTag("NoS");
		// GetComponent is called straight on the search result. This throws if no active object
		// carries the RPM Label or KMH Label tag, and the Destroy calls below then never run.
		dashBoardDisplay.RPMLabel = GameObject.FindGameObjectWithTag("RPM Label").GetComponent<Text>();
		dashBoardDisplay.KMHLabel = GameObject.FindGameObjectWithTag("KMH Label").GetComponent<Text>();
		// Destroy takes effect at the end of the frame, so the other trucks still exist for the
		// rest of this frame. Afterwards these fields point at destroyed objects, so a later
		// switchManager call with another index reaches a destroyed truck.
		Destroy(p2);
		Destroy(p3);
		Destroy(p4);
		Destroy(p5);
		Destroy(p6);
		Destroy(p7);
		Destroy(p8);
		Destroy(p9);
		Destroy(p10);
		
	}
	
	
	/// <summary>
	/// Mirrors nowInP1 with p2 kept. The order of the Destroy calls has no effect.
	/// </summary>
	void nowInP2(){
		
		p2.SetActive(true);
		CarCam.playerCar = p2.transform;
		dashBoardInputs.carController = p2.GetComponent<RCC_CarControllerV3>();
		dashBoardInputs.RPMNeedle =	GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");
		dashBoardInputs.turboGauge = GameObject.FindGameObjectWithTag("Boost");
		dashBoardInputs.NOSGauge = GameObject.FindGameObjectWithTag("NoS");
		dashBoardDisplay.RPMLabel = GameObject.FindGameObjectWithTag("RPM Label").GetComponent<Text>();
		dashBoardDisplay.KMHLabel = GameObject.FindGameObjectWithTag("KMH Label").GetComponent<Text>();
		Destroy(p1);
		Destroy(p3);
		Destroy(p4);
		Destroy(p5);
		Destroy(p6);
		Destroy(p7);
		Destroy(p8);
		Destroy(p9);
		Destroy(p10);
	}
	
	void nowInP3(){
		
		p3.SetActive(true);
		CarCam.playerCar = p3.transform;
		dashBoardInputs.carController = p3.GetComponent<RCC_CarControllerV3>();
		dashBoardInputs.RPMNeedle =	GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");
		dashBoardInputs.turboGauge = GameObject.FindGameObjectWithTag("Boost");
		dashBoardInputs.NOSGauge = GameObject.FindGameObjectWithTag("NoS");
		dashBoardDisplay.RPMLabel = GameObject.FindGameObjectWithTag("RPM Label").GetComponent<Text>();
		dashBoardDisplay.KMHLabel = GameObject.FindGameObjectWithTag("KMH Label").GetComponent<Text>();
		Destroy(p2);
		Destroy(p1);
		Destroy(p4);
		Destroy(p5);
		Destroy(p6);
		Destroy(p7);
		Destroy(p8);
		Destroy(p9);
		Destroy(p10);
	}
	void nowInP4(){
		
		p4.SetActive(true);
		CarCam.playerCar = p4.transform;
		dashBoardInputs.carController = p4.GetComponent<RCC_CarControllerV3>();
		dashBoardInputs.RPMNeedle =	GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");
		dashBoardInputs.turboGauge = GameObject.FindGameObjectWithTag("Boost");
		dashBoardInputs.NOSGauge = GameObject.FindGameObjectWithTag("NoS");
		dashBoardDisplay.RPMLabel = GameObject.FindGameObjectWithTag("RPM Label").GetComponent<Text>();
		dashBoardDisplay.KMHLabel = GameObject.FindGameObjectWithTag("KMH Label").GetComponent<Text>();
		Destroy(p2);
		Destroy(p3);
		Destroy(p1);
		Destroy(p5);
		Destroy(p6);
		Destroy(p7);
		Destroy(p8);
		Destroy(p9);
		Destroy(p10);
	}
	void nowInP5(){
		
		p5.SetActive(true);
		CarCam.playerCar = p5.transform;
		dashBoardInputs.carController = p5.GetComponent<RCC_CarControllerV3>();
		dashBoardInputs.RPMNeedle =	GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");
		dashBoardInputs.turboGauge = GameObject.FindGameObjectWithTag("Boost");
		dashBoardInputs.NOSGauge = GameObject.FindGameObjectWithTag("NoS");
		dashBoardDisplay.RPMLabel = GameObject.FindGameObjectWithTag("RPM Label").GetComponent<Text>();
		dashBoardDisplay.KMHLabel = GameObject.FindGameObjectWithTag("KMH Label").GetComponent<Text>();
		Destroy(p2);
		Destroy(p3);
		Destroy(p4);
		Destroy(p1);
		Destroy(p6);
		Destroy(p7);
		Destroy(p8);
		Destroy(p9);
		Destroy(p10);
	}
	void nowInP6(){
		
		p6.SetActive(true);
		CarCam.playerCar = p6.transform;
		dashBoardInputs.carController = p6.GetComponent<RCC_CarControllerV3>();
		dashBoardInputs.RPMNeedle =	GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");
		dashBoardInputs.turboGauge = GameObject.FindGameObjectWithTag("Boost");
		dashBoardInputs.NOSGauge = GameObject.FindGameObjectWithTag("NoS");
		dashBoardDisplay.RPMLabel = GameObject.FindGameObjectWithTag("RPM Label").GetComponent<Text>();
		dashBoardDisplay.KMHLabel = GameObject.FindGameObjectWithTag("KMH Label").GetComponent<Text>();
		Destroy(p2);
		Destroy(p3);
		Destroy(p4);
		Destroy(p5);
		Destroy(p1);
		Destroy(p7);
		Destroy(p8);
		Destroy(p9);
		Destroy(p10);
	}
	void nowInP7(){
		
		p7.SetActive(true);
		CarCam.playerCar = p7.transform;
		dashBoardInputs.carController = p7.GetComponent<RCC_CarControllerV3>();
		dashBoardInputs.RPMNeedle =	GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");
		dashBoardInputs.turboGauge = GameObject.FindGameObjectWithTag("Boost");
		dashBoardInputs.NOSGauge = GameObject.FindGameObjectWithTag("NoS");
		dashBoardDisplay.RPMLabel = GameObject.FindGameObjectWithTag("RPM Label").GetComponent<Text>();
		dashBoardDisplay.KMHLabel = GameObject.FindGameObjectWithTag("KMH Label").GetComponent<Text>();
		Destroy(p2);
		Destroy(p3);
		Destroy(p4);
		Destroy(p5);
		Destroy(p6);
		Destroy(p1);
		Destroy(p8);
		Destroy(p9);
		Destroy(p10);
	}
	void nowInP8(){
		
		p8.SetActive(true);
		CarCam.playerCar = p8.transform;
		dashBoardInputs.carController = p8.GetComponent<RCC_CarControllerV3>();
		dashBoardInputs.RPMNeedle =	GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");
		dashBoardInputs.turboGauge = GameObject.FindGameObjectWithTag("Boost");
		dashBoardInputs.NOSGauge = GameObject.FindGameObjectWithTag("NoS");
		dashBoardDisplay.RPMLabel = GameObject.FindGameObjectWithTag("RPM Label").GetComponent<Text>();
		dashBoardDisplay.KMHLabel = GameObject.FindGameObjectWithTag("KMH Label").GetComponent<Text>();
		Destroy(p2);
		Destroy(p3);
		Destroy(p4);
		Destroy(p5);
		Destroy(p6);
		Destroy(p7);
		Destroy(p1);
		Destroy(p9);
		Destroy(p10);
	}
	void nowInP9(){
		
		p9.SetActive(true);
		CarCam.playerCar = p9.transform;
		dashBoardInputs.carController = p9.GetComponent<RCC_CarControllerV3>();
		dashBoardInputs.RPMNeedle =	GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");
		dashBoardInputs.turboGauge = GameObject.FindGameObjectWithTag("Boost");
		dashBoardInputs.NOSGauge = GameObject.FindGameObjectWithTag("NoS");
		dashBoardDisplay.RPMLabel = GameObject.FindGameObjectWithTag("RPM Label").GetComponent<Text>();
		dashBoardDisplay.KMHLabel = GameObject.FindGameObjectWithTag("KMH Label").GetComponent<Text>();
		Destroy(p2);
		Destroy(p3);
		Destroy(p4);
		Destroy(p5);
		Destroy(p6);
		Destroy(p7);
		Destroy(p8);
		Destroy(p1);
		Destroy(p10);
	}
	/// <summary>
	/// Mirrors nowInP1 for index 9, keeping p10.
	/// </summary>
	void nowInP10(){
		
		p10.SetActive(true);
		CarCam.playerCar = p10.transform;
		dashBoardInputs.carController = p10.GetComponent<RCC_CarControllerV3>();
		dashBoardInputs.RPMNeedle =	GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");
		dashBoardInputs.turboGauge = GameObject.FindGameObjectWithTag("Boost");
		dashBoardInputs.NOSGauge = GameObject.FindGameObjectWithTag("NoS");
		dashBoardDisplay.RPMLabel = GameObject.FindGameObjectWithTag("RPM Label").GetComponent<Text>();
		dashBoardDisplay.KMHLabel = GameObject.FindGameObjectWithTag("KMH Label").GetComponent<Text>();
		Destroy(p1);
		Destroy(p2);
		Destroy(p3);
		Destroy(p4);
		Destroy(p5);
		Destroy(p6);
		Destroy(p7);
		Destroy(p8);
		Destroy(p9);
	}

	
	/// <summary>
	/// Steering wheel mode. Both flags on the shared RCC_Settings instance are set together, so at
	/// most one mode is on. vehicleLockManager.Start clears both again.
	/// </summary>
	public void useStreeingNow (){
		RCC_Settings.instance.useAccelerometerForSteering = false;
		RCC_Settings.instance.useSteeringWheelForSteering = true;
	}
	
	/// <summary>
	/// Clearing both flags selects button steering, the same state the showroom's Start leaves.
	/// </summary>
	public void useBTNnow (){
		RCC_Settings.instance.useAccelerometerForSteering = false;
		RCC_Settings.instance.useSteeringWheelForSteering = false;
	}
	
	/// <summary>
	/// Tilt mode turns on accelerometer steering and turns off the steering wheel.
	/// </summary>
	public void useTiltNow (){
		RCC_Settings.instance.useAccelerometerForSteering = true;
		RCC_Settings.instance.useSteeringWheelForSteering = false;
	}
	
	
			
	
}
