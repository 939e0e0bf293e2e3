/*
 * Each frame keeps this object at the wheel's local height plus a fixed offset, so it follows the
 * wheel's vertical travel.
 */
using UnityEngine;

public class CymeVoeSuspension : MonoBehaviour {

	public GameObject wheel;

	float height;

	void Update () {

		height = wheel.transform.localPosition.y + 0.32f;
		transform.localPosition = new Vector3 (transform.localPosition.x, height, transform.localPosition.z);
	}
}
