/*
 * Serializable vehicle record holding a game object, name, price, lock flag and three stats.
 */
using UnityEngine;

[System.Serializable]
public class Vehicle {

	public GameObject CarObject;
	public string Name;
	public float price;
	public bool isLocked;
	[Header ("write between 0 to 100")]
	public float speed;
	public float power;
	public float handeling;

}
