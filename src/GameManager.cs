/*
 * Holds level-wide state as static fields shared across scripts, plus an enum naming fifty levels.
 * CheckPointWeapon resets current_checkpoint to zero, and CheckPointManager uses it to index its
 * checkpoint list.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	public enum LEVEL {ONE,TWO,THREE,FOUR,FIVE,SIX,SEVEN,EIGHT,NINE,TEN,ELEVEN,TWELVE,THIRTEEN,FOURTEEN,FIFTEEN,SIXTEEN,
					   SEVENTEEN,EIGHTEEN,NINETEEN,TWENTY,TWENTYONE,TWENTYTWO,TWENTYTHREE,
					   TWENTYFOUR,TWENTYFIVE,TWENTYSIX,TWENTYSEVEN,TWENTYEIGHT,TWENTYNINE,THIRTY,
					   THIRTYONE,THIRTYTWO,THIRTYTHREE,THIRTYFOUR,THIRTYFIVE,THIRTYSIX,THIRTYSEVEN,
					   THIRTYEIGHT,THIRTYNINE,FOURTY, FOURTYONE,FOURTYTWO,FOURTYTHREE,FOURTYFOUR,
					   FOURTYFIVE,FOURTYSIX,FOURTYSEVEN,FOURTYEIGHT,FOURTYNINE,FIFTY}
	
	public static int current_checkpoint;
	public static bool is_level_failed;
	public static bool is_level_cleared;
	public static bool is_hit = false;
}
