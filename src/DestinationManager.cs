/*
 * Detects the object carrying Tag reaching the goal. Entering the trigger switches to the
 * destination camera, starts the fireworks and sound, freezes that object's rigidbody after one
 * second, and reports the level complete to GameManager after seven. A direct collision with the
 * tagged object reports completion at once.
 */
using UnityEngine;

public class DestinationManager : MonoBehaviour {

	GameManager mGameManager;
	public GameObject fireWorks, carCamra, DestinationCamra;
	public string Tag;
	Rigidbody playerRigidbody;

	void Awake(){
		fireWorks.SetActive (false);
		DestinationCamra.SetActive (false);
	}
	// Use this for initialization
	void Start () {
		mGameManager = FindObjectOfType<GameManager> ();
	}

	void OnCollisionEnter(Collision col){
				
		if (col.gameObject.CompareTag (Tag)) {

			Debug.Log ("inside the CollsionEnter"+col.gameObject.name);
			mGameManager.levelComplete ();
		}
	
	}
	void gameComplete(){
		mGameManager.levelComplete ();
	}
	void showFireWorks(){
		DestinationCamra.SetActive (true);
		carCamra.SetActive (false);
		fireWorks.SetActive (true);
		mGameManager.playLevelCompleteSounds ();
	}
	void stopTheTruck(){
		playerRigidbody.isKinematic = true;
	}
	void OnTriggerEnter(Collider col){
		
		if (col.gameObject.CompareTag (Tag)) {
		
			Debug.Log ("inside the triggerEnter"+col.gameObject.name);

			showFireWorks ();

			playerRigidbody = col.gameObject.GetComponent<Rigidbody> ();

			// playerRigidbody is assigned just above, so stopTheTruck has a body to freeze when
			// the delayed call runs.
			Invoke ("stopTheTruck", 1f);

			Invoke("gameComplete", 7f);
		}

	}
}
