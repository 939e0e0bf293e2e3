/*
 * Tracks health on a slider, subtracting a random 10–20 for each collision with a
 * "TrafficCar"-tagged object, and fails the level once health reaches 1 or below.
 */
using UnityEngine;
using UnityEngine.UI;

public class health : MonoBehaviour
{
	public Slider healthSlider;
	public Text healthText;

	void Start (){
		healthText.text = string.Empty + 100;
	}
	
	void Update (){
	
	}

	void OnCollisionEnter (Collision col){

		if (col.collider.gameObject.tag == "TrafficCar" && healthSlider.value > 1) {
			healthSlider.value -= Random.Range (10f, 20f);
			healthText.text = healthSlider.value.ToString ();

			if (healthSlider.value <= 1)
			{	
				// Invoke runs on scaled time, so at half speed the two-second delay takes about
				// four real seconds.
				Time.timeScale = 0.5f;
				Invoke ("levelFailed", 2f);
			}

		}

	}

	public void levelFailed()
	{
		GameManager.instance.levelFailed ();
	}
}
