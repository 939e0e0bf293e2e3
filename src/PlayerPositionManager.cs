/*
 * Sets up the level named by the static currentLevel. Start keeps that level's item object and
 * destroys the rest. After 0.2 seconds it moves the player holder's first child to the matching
 * spawn point, hides the other points, and drops the cover raised in Awake.
 */
using UnityEngine;

public class PlayerPositionManager : MonoBehaviour {

	public GameManager mGameManager;
	public GameObject[] playerPositions;
	public GameObject [] levelItems;
	public GameObject playerHolder;
	/// <summary>
	/// Set by level select and nextLevel before this scene loads; being static, it outlives the
	/// scene switch.
	/// </summary>
	public static int currentLevel =0;

	public GameObject blockOut;

	void Awake(){
		blockOut.SetActive (true);
	}

	void Start () {

		showHideLevelItems(currentLevel);

		Invoke ("playerPosition", 0.2f);
	}
		void playerPosition(){
		
			setPlayerPosition (currentLevel);
			blockOut.SetActive (false);
	}
	
	void showHideLevelItems(int num){

		for (int i = 0; i < levelItems.Length; i++) {

			if (i == num) {

				levelItems [i].SetActive (true);
			} else {
				Destroy (levelItems [i]);
			}
		}
	}

		void setPlayerPosition(int num){

		for (int i = 0; i < playerPositions.Length; i++) {

			if (i == num) {

				playerHolder.transform.GetChild(0).position = playerPositions [i].transform.position;
				playerHolder.transform.GetChild(0).rotation = playerPositions [i].transform.rotation;
			} else {
				playerPositions [i].SetActive (false);
			}
		}
		
	}
}
