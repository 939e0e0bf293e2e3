/*
 * Awake marks the first truck as owned, works out each truck's lock from its saved pref and shows
 * the cash. Start then shows the truck at index. The arrow buttons wrap index and call
 * changeDiscription, which keeps currentCarPrice in step with the truck on show. buyVehicle and
 * playGame rely on that pairing. A purchase saves the cash and the unlock, then reloads the scene
 * so Awake works out the locks again.
 */
using UnityEngine;
using UnityEngine.UI;



/// <summary>
/// Showroom state: which truck is shown, whether it is locked, and buying it with the cash saved
/// under the "PLAYER_CASH" key.
/// </summary>
public class vehicleLockManager :MonoBehaviour{





	//coin stuff
	public GameObject outOfCash;
	public GameObject truckHolder;
	
	[Header("Text Fields")]
	public Text plyerCash;
	public Text priceText;
	
	[Header("Button Fields")]
	public GameObject buyBTN;
	public GameObject playBTN;
	
	public GameObject priceTextHolder;

	
	
	[Header("Slilder from Description")]
	public Slider speedSlider;
	public Slider powerSlider;
	public Slider handlingSlider;
	
	
	public Vehicle[] cars;
	public string levelName;
	
	public int index;
	private float currentCarPrice;

	void Awake (){
		// Time scale is global and survives scene loads, so it is set back to normal speed here.
		Time.timeScale = 1;
		
		#region set the first car always to active in the game starting
		
		// Written before checkforCarLock runs, so the first truck always reads as unlocked.
		PlayerPrefs.SetInt(cars[0].Name, 1);
		#endregion
		// The cash display reads the "PLAYER_CASH" pref, defaulting to 0 on a fresh install.
		plyerCash.text= string.Empty + PlayerPrefs.GetFloat("PLAYER_CASH",0);
		outOfCash.SetActive(false);
		checkforCarLock();
	}
	
	
	void Start (){

		changeDiscription(index);

		RCC_Settings.instance.useSteeringWheelForSteering = false;
		RCC_Settings.instance.useAccelerometerForSteering = false;

	}
	
	
	private void checkforCarLock(){
		for (int i = 0; i < cars.Length; i++) {
			// GetInt returns 0 for a name never saved, so a truck never bought counts as locked.
			if(PlayerPrefs.GetInt(cars[i].Name) == 0){
				cars[i].isLocked = true;
			}
			else{
				cars[i].isLocked = false;
			}
		}
	}
	
	//called from description button on next or previos button presses
	public void changeDiscription(int number){
		for (int i = 0; i < cars.Length; i++) {
			if (number == i) {
				cars[i].CarObject.SetActive (true);
		
				currentCarPrice = cars[i].price;
				priceText.text =string.Empty+ currentCarPrice;
				//slider values changing
				speedSlider.value= cars[i].speed/100;
				powerSlider.value= cars[i].power/100;
				handlingSlider.value = cars[i].handeling/100;
				
			//play or buy option on slected car
				if(!cars[i].isLocked){
					playBTN.SetActive(true);
					buyBTN.SetActive(false);
					priceTextHolder.SetActive(false);
				}
				else{
					playBTN.SetActive(false);
					buyBTN.SetActive(true);
					priceTextHolder.SetActive(true);

				}
			}
		else {
					cars[i].CarObject.SetActive (false);
			
				}
		}
	}
	//on play vehicle button
	public void playGame(){
		
		TruckSwitchManager.SELECTED_TRUCK= index;
		Application.LoadLevel (levelName);
	}
	
	
	public void buyVehicle(){
		Debug.Log (Kaizen.PLAYER_CASH);
		Debug.Log ("value of index is " + index);
		// With 500 cash and a price of 800, the out-of-cash panel opens. With 1000 cash, the
		// purchase leaves 200 saved.
		if (Kaizen.PLAYER_CASH < currentCarPrice) {
			ShowOutOfCash();
				}
		else {
			Kaizen.PLAYER_CASH -= currentCarPrice;
			PlayerPrefs.SetFloat ("PLAYER_CASH", Kaizen.PLAYER_CASH);

			PlayerPrefs.SetInt (cars[index].Name, 1);
			// Reloading runs Awake again, so the bought truck's lock clears. index returns to its
			// value in the scene.
			Application.LoadLevel(Application.loadedLevel);
				}
	}
	//Buttons listner
	public void moveLeft(){
		// Wraps around: moving left from 0 goes to the last truck, for example index 4 with five
		// cars.
		if (index <= 0) {
			index =cars.Length-1;
		}
		else {
			index--;
		}
		changeDiscription(index);
	}
	
	public void moveRight(){
		if (index >= cars.Length-1) {
			index = 0;
		}
		else {
			index++;
		}
		changeDiscription(index);
	}
	
	public void showRewaredVideo(){
		if (Kaizen.Ads) {
			Kaizen.Ads.ShowRewardBasedVideo();
				}
	}
	
	private void ShowOutOfCash(){
		truckHolder.SetActive (false);
		outOfCash.SetActive (true);
	}
	
	public void backToSelection(){
		truckHolder.SetActive (true);
		outOfCash.SetActive (false);
	}
	
	public void backToMain(){
		Application.LoadLevel ("startMenu");
	}
	
}
