/*
 * Asset holding each level's time limit and objective text, indexed by level number.
 */
using UnityEngine;

[CreateAssetMenuAttribute]
public class CymeVoStudio : ScriptableObject {

	public static CymeVoStudio instance;
	public int[] levelTimes;
	public string[] levelObjectives;
}
