/*
 * Static flags for pause, game over, sound and distance.
 */
using UnityEngine;

public class GamePlayManager : MonoBehaviour {
	public static bool is_pause;
	public static bool is_gameover;
	public static bool is_sound = true;
	public static float optimal_distance = 0.8f;
}
