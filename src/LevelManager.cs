/*
 * Static fields holding the current level and a PlayerPrefs value, reachable from any script.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public static GameManager.LEVEL current_level;
	public static PlayerPrefs player_data;


}
