/*
 * Switches the graphics quality level from UI calls while briefly hiding a tagged object. Each
 * changeQualityN method starts, by string name, a coroutine that hides the object tagged "parent",
 * applies quality level N, waits one second and shows the object again. The object is looked up in
 * Start, so these calls depend on Start having run first.
 */
using UnityEngine;
using System.Collections;


public class qualityManager : MonoBehaviour 
{

	public GameObject parent;

	void Start () 
	{
		parent = GameObject.FindGameObjectWithTag("parent");
	}
	
	void Update () {
	
	}

	public void changeQuality0()
	{
		// The string must match the coroutine's method name exactly.
		StartCoroutine ("zero");
	}

	public void changeQuality1()
	{
		StartCoroutine ("one");
	}

	public void changeQuality2()
	{
		StartCoroutine ("two");
	}

	public void changeQuality3()
	{
		StartCoroutine ("three");
	}

	public void changeQuality4()
	{
		StartCoroutine ("four");
	}

	public void changeQuality5()
	{
		StartCoroutine ("five");
	}






	IEnumerator zero()
	{
		parent.SetActive(false);
		QualitySettings.SetQualityLevel(0);
		// The wait is in scaled game time, so the object stays hidden for one second of game time.
		yield return new WaitForSeconds(1);
		parent.SetActive(true);

	}

	IEnumerator one()
	{
		parent.SetActive(false);
		QualitySettings.SetQualityLevel(1);
		yield return new WaitForSeconds(1);
		parent.SetActive(true);
		
	}

	IEnumerator two()
	{
		parent.SetActive(false);
		QualitySettings.SetQualityLevel(2);
		yield return new WaitForSeconds(1);
		parent.SetActive(true);
		
	}

	IEnumerator three()
	{
		parent.SetActive(false);
		QualitySettings.SetQualityLevel(3);
		yield return new WaitForSeconds(1);
		parent.SetActive(true);
		
	}

	IEnumerator four()
	{
		parent.SetActive(false);
		QualitySettings.SetQualityLevel(4);
		yield return new WaitForSeconds(1);
		parent.SetActive(true);
		
	}

	IEnumerator five()
	{
		parent.SetActive(false);
		QualitySettings.SetQualityLevel(5);
		yield return new WaitForSeconds(1);
		parent.SetActive(true);
		
	}


}
