/*
 * Each frame, reads the selected vehicle index from the lock manager, picks that slot's hood
 * camera and points the dashboard inputs at the matching car's controller and the tagged needles.
 * hoodOnOff switches between the main camera and the current hood camera. Update then shows
 * rccControls only while hood view is on. Because Update calls switchManager before it activates
 * currentHood, the active hood always follows the latest selected vehicle.
 */
using UnityEngine;
using UnityEngine.UI;

public class inner : MonoBehaviour {
	/// <summary>
	/// Serializable so Unity shows these references in the inspector wherever this type is used as
	/// a field.
	/// </summary>
	[System.Serializable]
	public class vehicleSetter{
		public GameObject RMP_NEEDLE;
		public GameObject KMH_NEEDLE;
		public GameObject boost;
		public GameObject NosObject;
		public GameObject boostNeedle;
		public GameObject nosNeedle;
		public Text rmp_needleLabel;
		public Text kmh_needleLable;
	}
	public RCC_DashboardInputs dashBoardInputs;
	public RCC_UIDashboardDisplay dashBoardDisplay;
	public vehicleLockManager mVehicleLockManager;
	/// <summary>
	/// Indexed by vehicle index 0–8, so all nine slots need an entry here.
	/// </summary>
	public GameObject[] allHoodCameras;
	public GameObject mainCamera;
	public GameObject currentHood;
	/// <summary>
	/// True while the hood camera is shown in place of the main camera.
	/// </summary>
	public bool hOnOff= false;
	public GameObject rccControls;
	public GameObject CarSlot1;
	public GameObject CarSlot2;
	public GameObject CarSlot3;
	public GameObject CarSlot4;
	public GameObject CarSlot5;
	public GameObject CarSlot6;
	public GameObject CarSlot7;
	public GameObject CarSlot8;
	public GameObject CarSlot9;
	
	// Use this for initialization
	void Start () {
		// Default until the first Update replaces it with the selected vehicle's hood.
		currentHood = allHoodCameras[0];
		mainCamera.SetActive (true);
		rccControls.SetActive (false);

	}
	public  void hoodOnOff(){
				 
		if (hOnOff == false) {
					Debug.Log ("hood on");
			// currentHood was last set by switchManager, so this activates the hood camera of the
			// selected vehicle.
			currentHood.SetActive (true);
			mainCamera.SetActive (false);

			hOnOff = true;
				 
		}
		else if (hOnOff  == true) {
					Debug.Log ("hood off");
					currentHood.SetActive (false);
			mainCamera.SetActive (true);
					hOnOff = false;
				 
		}
				 
		} 	
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, not only when the index changes, so the dashboard references and tag
		// searches are redone each frame.
		switchManager (mVehicleLockManager.index);
		if (hOnOff == true) {
			// Reactivated every frame so that a vehicle change during hood view brings up the new
			// vehicle's hood camera.
			currentHood.SetActive (true);
			rccControls.SetActive (true);
				}else{
			rccControls.SetActive (false);
			}


	}
	/// <summary>
	/// Maps index 0–8 to slots 1–9, for example 2 to CarSlot3 and allHoodCameras[2]; any other
	/// value changes nothing and keeps the previous selection.
	/// </summary>
	public void switchManager(int vehicleIndex){
		switch (vehicleIndex)
		{
		case 0 :
			nowInP1 ();
			break;
		case 1 :
			nowInP2 ();
			break;
		case 2 :
			nowInP3 ();
			break;
		case 3 :
			nowInP4 ();
			break;
		case 4 :
			nowInP5 ();
			break;
		case 5 :
			nowInP6 ();
			break;
		case 6 :
			nowInP7 ();
			break;
		case 7 :
			nowInP8 ();
			break;
		case 8 :
			nowInP9 ();
			break;

		}//end of switch
	}//end of switch manager
	 private void nowInP1(){
		currentHood = allHoodCameras [0];
		dashBoardInputs.carController = CarSlot1.GetComponent<RCC_CarControllerV3>();
		// FindGameObjectWithTag searches only active objects and returns null when none carry the
		// tag.
		dashBoardInputs.RPMNeedle = GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");




	}//p1 ends here
	private void nowInP2(){
		currentHood = allHoodCameras [1];
		dashBoardInputs.carController = CarSlot2.GetComponent<RCC_CarControllerV3>();
		dashBoardInputs.RPMNeedle = GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");

	}//p2 ends here
	private void nowInP3(){
		currentHood = allHoodCameras [2];
		dashBoardInputs.carController = CarSlot3.GetComponent<RCC_CarControllerV3>();
		dashBoardInputs.RPMNeedle = GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");

	}//p3 ends here
	private void nowInP4(){
		currentHood = allHoodCameras [3];
		dashBoardInputs.carController = CarSlot4.GetComponent<RCC_CarControllerV3>();
		dashBoardInputs.RPMNeedle = GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");

	}//p4 ends here
	private void nowInP5(){
		currentHood = allHoodCameras [4];
		dashBoardInputs.carController = CarSlot5.GetComponent<RCC_CarControllerV3>();
		dashBoardInputs.RPMNeedle = GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");

	}//p5 ends here
	private void nowInP6(){
		currentHood = allHoodCameras [5];
		dashBoardInputs.carController = CarSlot6.GetComponent<RCC_CarControllerV3>();
		dashBoardInputs.RPMNeedle = GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");

	}//p6 ends here
	private void nowInP7(){
		currentHood = allHoodCameras [6];
		dashBoardInputs.carController = CarSlot7.GetComponent<RCC_CarControllerV3>();
		dashBoardInputs.RPMNeedle = GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");

	}//p7 ends here
	private void nowInP8(){
		currentHood = allHoodCameras [7];
		dashBoardInputs.carController = CarSlot8.GetComponent<RCC_CarControllerV3>();
		dashBoardInputs.RPMNeedle = GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");

	}//p8 ends here
	/// <summary>
	/// Index 8, the last slot, uses the ninth hood camera and CarSlot9.
	/// </summary>
	private void nowInP9(){
		currentHood = allHoodCameras [8];
		dashBoardInputs.carController = CarSlot9.GetComponent<RCC_CarControllerV3>();
		dashBoardInputs.RPMNeedle = GameObject.FindGameObjectWithTag("RPM Needle");
		dashBoardInputs.KMHNeedle = GameObject.FindGameObjectWithTag("KMH Needle");

	}//p9 ends here
}
