/*
 * Keeps a player's progress in Unity's PlayerPrefs: one int under the key "Level", and a best
 * (lowest) completion time for each of fifty levels under its own float key. SaveOperation and
 * getTimeOperation route a GameManager.LEVEL value to the getter and setter pair that owns that
 * level's key, and each key string appears in one getter and one setter. getCurrentNextLevel steps
 * a level to its successor. getCurrentLevel and getLevelMode convert between a level and an int
 * equal to its level number plus 2. Every member is static and PlayerPrefs is the only shared
 * state, so a read sees whatever any caller last wrote, and no call has to come first.
 */
using UnityEngine;

/// <summary>
/// The class declares no fields. Every member is static and reads or writes PlayerPrefs directly,
/// so an instance carries no data of its own.
/// </summary>
public class PlayerData  {

	/// <summary>
	/// The constructor does nothing. Creating an instance gives no access beyond what the static
	/// members already offer.
	/// </summary>
	public PlayerData (){
	}

	//Current of Level
	public static int getLevel(){
		// PlayerPrefs.GetInt returns 0 when "Level" has never been written, so this reads 0 until
		// SetLevel has run at least once.
		return PlayerPrefs.GetInt ("Level");
	}

	/// <summary>
	/// Stores any int as given, with no range check, so a negative or very large level is kept as
	/// is. PlayerPrefs.Save is not called here, so the value reaches disk when Unity next flushes
	/// preferences, such as on a normal application quit.
	/// </summary>
	public static void SetLevel(int level){
		PlayerPrefs.SetInt("Level",level);
	}


	/// <summary>
	/// Maps the ids 1 to 4 to the four numbered slider modes in order, checking them one by one.
	/// For example, 3 fails the first two tests and returns THREE.
	/// </summary>
	public static Slider.SLIDER_MODE GetModeID(int truckid){
		if (truckid == 1) {
			return Slider.SLIDER_MODE.ONE;
		} else if (truckid == 2) {
			return Slider.SLIDER_MODE.TWO;
		}else if (truckid == 3) {
			return Slider.SLIDER_MODE.THREE;
		}else if (truckid == 4) {
			return Slider.SLIDER_MODE.FOUR;
		}
		// Every other id falls through to NULL instead of throwing, including 0, negatives and 5
		// or more. Callers have to check for NULL themselves.
		return Slider.SLIDER_MODE.NULL;
	}


	//Get and Set the highest time at each level
	public static float getFirstLevelTime(){
		// Each getter reads one fixed float key and gets 0 when that key was never written.
		// SaveOperation relies on that 0 to mean "no best time yet". The key string must match the
		// paired setter's exactly, or the getter keeps returning 0 after every save.
		return PlayerPrefs.GetFloat("TimeFirst");
	}
	public static float getSecondLevelTime(){
		// Level two's key is "TimeSecond", an ordinal word, as are the keys for levels one to
		// four.
		return PlayerPrefs.GetFloat("TimeSecond");
	}
	public static float getThirdLevelTime(){
		return PlayerPrefs.GetFloat("TimeThird");
	}
	public static float getFourLevelTime(){
		// The key here is "TimeFourth", although the method says Four. setFourLevelTime writes the
		// same "TimeFourth", so the pair stays consistent. Changing either string alone would make
		// saved times for level four read as 0.
		return PlayerPrefs.GetFloat("TimeFourth");
	}
	public static float getFiveLevelTime(){
		// From level five on, the keys use cardinal number words, as in "TimeFive", unlike the
		// first four.
		return PlayerPrefs.GetFloat("TimeFive");
	}
	public static float getSixLevelTime(){
		return PlayerPrefs.GetFloat("TimeSix");
	}
	public static float getSevenLevelTime(){
		return PlayerPrefs.GetFloat("TimeSeven");
	}
	public static float getEightLevelTime(){
		return PlayerPrefs.GetFloat("TimeEight");
	}
	public static float getNineLevelTime(){
		return PlayerPrefs.GetFloat("TimeNine");
	}
	public static float getTenLevelTime(){
		return PlayerPrefs.GetFloat("TimeTen");
	}
	public static float getElevenLevelTime(){
		return PlayerPrefs.GetFloat("TimeEleven");
	}
	public static float getTwelveLevelTime(){
		return PlayerPrefs.GetFloat("TimeTwelve");
	}
	public static float getThirteenLevelTime(){
		return PlayerPrefs.GetFloat("TimeThirteen");
	}
	public static float getFourteenLevelTime(){
		return PlayerPrefs.GetFloat("TimeFourteen");
	}
	public static float getFifteenLevelTime(){
		return PlayerPrefs.GetFloat("TimeFifteen");
	}
	public static float getSixteenLevelTime(){
		return PlayerPrefs.GetFloat("TimeSixteen");
	}
	public static float getSeventeenLevelTime(){
		return PlayerPrefs.GetFloat("TimeSeventeen");
	}
	public static float getEighteenLevelTime(){
		return PlayerPrefs.GetFloat("TimeEighteen");
	}
	public static float getNinteenLevelTime(){
		// "TimeNinteen" is the stored key for level nineteen, and setNinteenLevelTime writes the
		// same string. Renaming it in only one place would make existing saves read as 0.
		return PlayerPrefs.GetFloat("TimeNinteen");
	}
	public static float getTwentyLevelTime(){
		return PlayerPrefs.GetFloat("TimeTwenty");
	}

	public static float getTwentyOneLevelTime(){
		// Levels above twenty build the key from a tens word and a units word. Level 21 reads
		// "TimeTwentyOne" and level 37 reads "TimeThirtySeven".
		return PlayerPrefs.GetFloat("TimeTwentyOne");
	}

	public static float getTwentyTwoLevelTime(){
		return PlayerPrefs.GetFloat("TimeTwentyTwo");
	}

	public static float getTwentyThreeLevelTime(){
		return PlayerPrefs.GetFloat("TimeTwentyThree");
	}

	public static float getTwentyFourLevelTime(){
		return PlayerPrefs.GetFloat("TimeTwentyFour");
	}

	public static float getTwentyFiveLevelTime(){
		return PlayerPrefs.GetFloat("TimeTwentyFive");
	}

	public static float getTwentySixLevelTime(){
		return PlayerPrefs.GetFloat("TimeTwentySix");
	}

	public static float getTwentySevenLevelTime(){
		return PlayerPrefs.GetFloat("TimeTwentySeven");
	}

	public static float getTwentyEightLevelTime(){
		return PlayerPrefs.GetFloat("TimeTwentyEight");
	}

	public static float getTwentyNineLevelTime(){
		return PlayerPrefs.GetFloat("TimeTwentyNine");
	}

	public static float getThirtyLevelTime(){
		// Level thirty uses the single word "TimeThirty". Levels 31 to 39 append their units word
		// to it.
		return PlayerPrefs.GetFloat("TimeThirty");
	}

	public static float getThirtyOneLevelTime(){
		return PlayerPrefs.GetFloat("TimeThirtyOne");
	}

	public static float getThirtyTwoLevelTime(){
		return PlayerPrefs.GetFloat("TimeThirtyTwo");
	}

	public static float getThirtyThreeLevelTime(){
		return PlayerPrefs.GetFloat("TimeThirtyThree");
	}

	public static float getThirtyFourLevelTime(){
		return PlayerPrefs.GetFloat("TimeThirtyFour");
	}

	public static float getThirtyFiveLevelTime(){
		return PlayerPrefs.GetFloat("TimeThirtyFive");
	}

	public static float getThirtySixLevelTime(){
		return PlayerPrefs.GetFloat("TimeThirtySix");
	}

	public static float getThirtySevenLevelTime(){
		return PlayerPrefs.GetFloat("TimeThirtySeven");
	}

	public static float getThirtyEightLevelTime(){
		return PlayerPrefs.GetFloat("TimeThirtyEight");
	}

	public static float getThirtyNineLevelTime(){
		return PlayerPrefs.GetFloat("TimeThirtyNine");
	}


	public static float getFourtyLevelTime(){
		// Level forty's key is "TimeFourty", and levels 41 to 49 append their units word to it,
		// for example "TimeFourtyFive" for level 45.
		return PlayerPrefs.GetFloat("TimeFourty");
	}

	public static float getFourtyOneLevelTime(){
		return PlayerPrefs.GetFloat("TimeFourtyOne");
	}

	public static float getFourtyTwoLevelTime(){
		return PlayerPrefs.GetFloat("TimeFourtyTwo");
	}

	public static float getFourtyThreeLevelTime(){
		return PlayerPrefs.GetFloat("TimeFourtyThree");
	}

	public static float getFourtyFourLevelTime(){
		return PlayerPrefs.GetFloat("TimeFourtyFour");
	}

	public static float getFourtyFiveLevelTime(){
		return PlayerPrefs.GetFloat("TimeFourtyFive");
	}

	public static float getFourtySixLevelTime(){
		return PlayerPrefs.GetFloat("TimeFourtySix");
	}

	public static float getFourtySevenLevelTime(){
		return PlayerPrefs.GetFloat("TimeFourtySeven");
	}

	public static float getFourtyEightLevelTime(){
		return PlayerPrefs.GetFloat("TimeFourtyEight");
	}

	public static float getFourtyNineLevelTime(){
		return PlayerPrefs.GetFloat("TimeFourtyNine");
	}

	public static float getFiftyLevelTime(){
		// Level fifty is the last level with a stored time. No key exists here for any level
		// beyond it.
		return PlayerPrefs.GetFloat("TimeFifty");
	}
	//Set the highest time at each level






	public static void setFirstLevelTime(float time){
		// Setters overwrite unconditionally, so calling one directly can replace a lower best time
		// with a higher one. The keep-the-lowest rule lives only in SaveOperation.
		PlayerPrefs.SetFloat("TimeFirst",time);
	}
	public static void setSecondLevelTime(float time){
		PlayerPrefs.SetFloat("TimeSecond",time);
	}
	public static void setThirdLevelTime(float time){
		PlayerPrefs.SetFloat("TimeThird",time);
	}
	public static void setFourLevelTime(float time){
		// Writes "TimeFourth", the same key getFourLevelTime reads.
		PlayerPrefs.SetFloat("TimeFourth",time);
	}
	public static void setFiveLevelTime(float time){
		PlayerPrefs.SetFloat("TimeFive",time);
	}
	public static void setSixLevelTime(float time){
		PlayerPrefs.SetFloat("TimeSix",time);
	}
	public static void setSevenLevelTime(float time){
		PlayerPrefs.SetFloat("TimeSeven",time);
	}
	public static void setEightLevelTime(float time){
		PlayerPrefs.SetFloat("TimeEight",time);
	}
	public static void setNineLevelTime(float time){
		PlayerPrefs.SetFloat("TimeNine",time);
	}
	public static void setTenLevelTime(float time){
		PlayerPrefs.SetFloat("TimeTen",time);
	}
	public static void setElevenLevelTime(float time){
		PlayerPrefs.SetFloat("TimeEleven",time);
	}
	public static void setTwelveLevelTime(float time){
		PlayerPrefs.SetFloat("TimeTwelve",time);
	}
	public static void setThirteenLevelTime(float time){
		PlayerPrefs.SetFloat("TimeThirteen",time);
	}
	public static void setFourteenLevelTime(float time){
		PlayerPrefs.SetFloat("TimeFourteen",time);
	}
	public static void setFifteenLevelTime(float time){
		PlayerPrefs.SetFloat("TimeFifteen",time);
	}
	public static void setSixteenLevelTime(float time){
		PlayerPrefs.SetFloat("TimeSixteen",time);
	}
	public static void setSeventeenLevelTime(float time){
		PlayerPrefs.SetFloat("TimeSeventeen",time);
	}
	public static void setEighteenLevelTime(float time){
		PlayerPrefs.SetFloat("TimeEighteen",time);
	}
	public static void setNinteenLevelTime(float time){
		// Writes "TimeNinteen", the key getNinteenLevelTime reads.
		PlayerPrefs.SetFloat("TimeNinteen",time);
	}
	public static void setTwentyLevelTime(float time){
		PlayerPrefs.SetFloat("TimeTwenty",time);
	}

	public static void setTwentyOneLevelTime(float time){
		PlayerPrefs.SetFloat("TimeTwentyOne",time);
	}

	public static void setTwentyTwoLevelTime(float time){
		PlayerPrefs.SetFloat("TimeTwentyTwo",time);
	}

	public static void setTwentyThreeLevelTime(float time){
		PlayerPrefs.SetFloat("TimeTwentyThree",time);
	}

	public static void setTwentyFourLevelTime(float time){
		PlayerPrefs.SetFloat("TimeTwentyFour",time);
	}

	public static void setTwentyFiveLevelTime(float time){
		PlayerPrefs.SetFloat("TimeTwentyFive",time);
	}

	public static void setTwentySixLevelTime(float time){
		PlayerPrefs.SetFloat("TimeTwentySix",time);
	}

	public static void setTwentySevenLevelTime(float time){
		PlayerPrefs.SetFloat("TimeTwentySeven",time);
	}

	public static void setTwentyEightLevelTime(float time){
		PlayerPrefs.SetFloat("TimeTwentyEight",time);
	}

	public static void setTwentyNineLevelTime(float time){
		PlayerPrefs.SetFloat("TimeTwentyNine",time);
	}

	public static void setThirtyLevelTime(float time){
		PlayerPrefs.SetFloat("TimeThirty",time);
	}

	public static void setThirtyOneLevelTime(float time){
		PlayerPrefs.SetFloat("TimeThirtyOne",time);
	}

	public static void setThirtyTwoLevelTime(float time){
		PlayerPrefs.SetFloat("TimeThirtyTwo",time);
	}

	public static void setThirtyThreeLevelTime(float time){
		PlayerPrefs.SetFloat("TimeThirtyThree",time);
	}

	public static void setThirtyFourLevelTime(float time){
		PlayerPrefs.SetFloat("TimeThirtyFour",time);
	}

	public static void setThirtyFiveLevelTime(float time){
		PlayerPrefs.SetFloat("TimeThirtyFive",time);
	}

	public static void setThirtySixLevelTime(float time){
		PlayerPrefs.SetFloat("TimeThirtySix",time);
	}

	public static void setThirtySevenLevelTime(float time){
		PlayerPrefs.SetFloat("TimeThirtySeven",time);
	}

	public static void setThirtyEightLevelTime(float time){
		PlayerPrefs.SetFloat("TimeThirtyEight",time);
	}

	public static void setThirtyNineLevelTime(float time){
		PlayerPrefs.SetFloat("TimeThirtyNine",time);
	}



	public static void setFourtyLevelTime(float time){
		// Writes "TimeFourty", matching getFourtyLevelTime. The keys for levels 41 to 49 extend
		// this same string.
		PlayerPrefs.SetFloat("TimeFourty",time);
	}

	public static void setFourtyOneLevelTime(float time){
		PlayerPrefs.SetFloat("TimeFourtyOne",time);
	}

	public static void setFourtyTwoLevelTime(float time){
		PlayerPrefs.SetFloat("TimeFourtyTwo",time);
	}

	public static void setFourtyThreeLevelTime(float time){
		PlayerPrefs.SetFloat("TimeFourtyThree",time);
	}

	public static void setFourtyFourLevelTime(float time){
		PlayerPrefs.SetFloat("TimeFourtyFour",time);
	}

	public static void setFourtyFiveLevelTime(float time){
		PlayerPrefs.SetFloat("TimeFourtyFive",time);
	}

	public static void setFourtySixLevelTime(float time){
		PlayerPrefs.SetFloat("TimeFourtySix",time);
	}

	public static void setFourtySevenLevelTime(float time){
		PlayerPrefs.SetFloat("TimeFourtySeven",time);
	}

	public static void setFourtyEightLevelTime(float time){
		PlayerPrefs.SetFloat("TimeFourtyEight",time);
	}

	public static void setFourtyNineLevelTime(float time){
		PlayerPrefs.SetFloat("TimeFourtyNine",time);
	}

	public static void setFiftyLevelTime(float time){
		// This is the last setter and pairs with getFiftyLevelTime on "TimeFifty".
		PlayerPrefs.SetFloat("TimeFifty",time);
	}


	/// <summary>
	/// Records time as the level's best only if no best exists yet (stored 0) or the new time is
	/// strictly lower. Trace: with 0 stored, a time of 42.5 saves 42.5. A later 40.1 is lower and
	/// replaces it. A 45 then leaves 40.1 in place, and an equal 40.1 writes nothing. Passing 0
	/// writes 0, which still reads as "no best yet". A negative time is lower than any positive
	/// best, so it is saved.
	/// </summary>
	public static void SaveOperation(GameManager.LEVEL levels, float time){
		// All fifty levels have a case here, and a level value without one writes nothing. Adding
		// a level means adding a getter and setter with a new key. It also needs a case here and
		// in getTimeOperation, a successor in getCurrentNextLevel, and a number in both
		// getCurrentLevel and getLevelMode.
		switch(levels){
		case GameManager.LEVEL.ONE:
			// The exact float comparison with 0 works because PlayerPrefs returns its default of
			// exactly 0 when the key is missing, not a value near it.
			if(getFirstLevelTime()==0){
				setFirstLevelTime(time);
			}else{
				// The getter is read twice, once in the test above and once here. Nothing writes
				// in between, so both reads see the same stored value.
				if(time < getFirstLevelTime()) setFirstLevelTime(time);
			}
			break;
		case GameManager.LEVEL.TWO:
			if(getSecondLevelTime()==0){
				setSecondLevelTime(time);
			}else{
				if(time < getSecondLevelTime()) setSecondLevelTime(time);
			}
			break;
		case GameManager.LEVEL.THREE:
			if(getThirdLevelTime()==0){
				setThirdLevelTime(time);
			}else{
				if(time < getThirdLevelTime()) setThirdLevelTime(time);
			}
			break;
		case GameManager.LEVEL.FOUR:
			if(getFourLevelTime()==0){
				setFourLevelTime(time);
			}else{
				if(time < getFourLevelTime()) setFourLevelTime(time);
			}
			break;
		case GameManager.LEVEL.FIVE:
			if(getFiveLevelTime()==0){
				setFiveLevelTime(time);
			}else{
				if(time < getFiveLevelTime()) setFiveLevelTime(time);
			}
			break;
		case GameManager.LEVEL.SIX:
			if(getSixLevelTime()==0){
				setSixLevelTime(time);
			}else{
				if(time < getSixLevelTime()) setSixLevelTime(time);
			}
			break;
		case GameManager.LEVEL.SEVEN:
			if(getSevenLevelTime()==0){
				setSevenLevelTime(time);
			}else{
				if(time < getSevenLevelTime()) setSevenLevelTime(time);
			}
			break;
		case GameManager.LEVEL.EIGHT:
			if(getEightLevelTime()==0){
				setEightLevelTime(time);
			}else{
				if(time < getEightLevelTime()) setEightLevelTime(time);
			}
			break;
		case GameManager.LEVEL.NINE:
			if(getNineLevelTime()==0){
				setNineLevelTime(time);
			}else{
				if(time < getNineLevelTime()) setNineLevelTime(time);
			}
			break;
		case GameManager.LEVEL.TEN:
			if(getTenLevelTime()==0){
				setTenLevelTime(time);
			}else{
				if(time < getTenLevelTime()) setTenLevelTime(time);
			}
			break;
		case GameManager.LEVEL.ELEVEN:
			if(getElevenLevelTime()==0){
				setElevenLevelTime(time);
			}else{
				if(time < getElevenLevelTime()) setElevenLevelTime(time);
			}
			break;
		case GameManager.LEVEL.TWELVE:
			if(getTwelveLevelTime()==0){
				setTwelveLevelTime(time);
			}else{
				if(time < getTwelveLevelTime()) setTwelveLevelTime(time);
			}
			break;
		case GameManager.LEVEL.THIRTEEN:
			if(getThirteenLevelTime()==0){
				setThirteenLevelTime(time);
			}else{
				if(time < getThirteenLevelTime()) setThirteenLevelTime(time);
			}
			break;
		case GameManager.LEVEL.FOURTEEN:
			if(getFourteenLevelTime()==0){
				setFourteenLevelTime(time);
			}else{
				if(time < getFourteenLevelTime()) setFourteenLevelTime(time);
			}
			break;
		case GameManager.LEVEL.FIFTEEN :
			if(getFifteenLevelTime()==0){
				setFifteenLevelTime(time);
			}else{
				if(time < getFifteenLevelTime()) setFifteenLevelTime(time);
			}
			break;
		case GameManager.LEVEL.SIXTEEN :
			if(getSixteenLevelTime()==0){
				setSixteenLevelTime(time);
			}else{
				if(time < getSixteenLevelTime()) setSixteenLevelTime(time);
			}
			break;
		case GameManager.LEVEL.SEVENTEEN :
			if(getSeventeenLevelTime()==0){
				setSeventeenLevelTime(time);
			}else{
				if(time < getSeventeenLevelTime()) setSeventeenLevelTime(time);
			}
			break;
		case GameManager.LEVEL.EIGHTEEN :
			if(getEighteenLevelTime()==0){
				setEighteenLevelTime(time);
			}else{
				if(time < getEighteenLevelTime()) setEighteenLevelTime(time);
			}
			break;
		case GameManager.LEVEL.NINETEEN :
			if(getNinteenLevelTime()==0){
				setNinteenLevelTime(time);
			}else{
				if(time < getNinteenLevelTime()) setNinteenLevelTime(time);
			}
			break;
		// TWENTY is the last case whose getter and setter use a single number word in both name
		// and key.
		case GameManager.LEVEL.TWENTY :
			if(getTwentyLevelTime()==0){
				setTwentyLevelTime(time);
			}else{
				if(time < getTwentyLevelTime()) setTwentyLevelTime(time);
			}
			break;

		// From level 21 on, the cases use compound getter and setter names but apply the same
		// rule: zero or lower replaces.
		case GameManager.LEVEL.TWENTYONE :
			if(getTwentyOneLevelTime()==0){
				setTwentyOneLevelTime(time);
			}else{
				if(time < getTwentyOneLevelTime()) setTwentyOneLevelTime(time);
			}
			break;

		case GameManager.LEVEL.TWENTYTWO :
			if(getTwentyTwoLevelTime()==0){
				setTwentyTwoLevelTime(time);
			}else{
				if(time < getTwentyTwoLevelTime()) setTwentyTwoLevelTime(time);
			}
			break;

		case GameManager.LEVEL.TWENTYTHREE :
			if(getTwentyThreeLevelTime()==0){
				setTwentyThreeLevelTime(time);
			}else{
				if(time < getTwentyThreeLevelTime()) setTwentyThreeLevelTime(time);
			}
			break;

		case GameManager.LEVEL.TWENTYFOUR :
			if(getTwentyFourLevelTime()==0){
				setTwentyFourLevelTime(time);
			}else{
				if(time < getTwentyFourLevelTime()) setTwentyFourLevelTime(time);
			}
			break;

		case GameManager.LEVEL.TWENTYFIVE :
			if(getTwentyFiveLevelTime()==0){
				setTwentyFiveLevelTime(time);
			}else{
				if(time < getTwentyFiveLevelTime()) setTwentyFiveLevelTime(time);
			}
			break;

		case GameManager.LEVEL.TWENTYSIX :
			if(getTwentySixLevelTime()==0){
				setTwentySixLevelTime(time);
			}else{
				if(time < getTwentySixLevelTime()) setTwentySixLevelTime(time);
			}
			break;

		case GameManager.LEVEL.TWENTYSEVEN :
			if(getTwentySevenLevelTime()==0){
				setTwentySevenLevelTime(time);
			}else{
				if(time < getTwentySevenLevelTime()) setTwentySevenLevelTime(time);
			}
			break;

		case GameManager.LEVEL.TWENTYEIGHT :
			if(getTwentyEightLevelTime()==0){
				setTwentyEightLevelTime(time);
			}else{
				if(time < getTwentyEightLevelTime()) setTwentyEightLevelTime(time);
			}
			break;

		case GameManager.LEVEL.TWENTYNINE :
			if(getTwentyNineLevelTime()==0){
				setTwentyNineLevelTime(time);
			}else{
				if(time < getTwentyNineLevelTime()) setTwentyNineLevelTime(time);
			}
			break;
		// THIRTY sits between the compound twenties and thirties and uses the single-word key
		// "TimeThirty".
		case GameManager.LEVEL.THIRTY :
			if(getThirtyLevelTime()==0){
				setThirtyLevelTime(time);
			}else{
				if(time < getThirtyLevelTime()) setThirtyLevelTime(time);
			}
			break;

		case GameManager.LEVEL.THIRTYONE :
			if(getThirtyOneLevelTime()==0){
				setThirtyOneLevelTime(time);
			}else{
				if(time < getThirtyOneLevelTime()) setThirtyOneLevelTime(time);
			}
			break;

		case GameManager.LEVEL.THIRTYTWO:
			if(getThirtyTwoLevelTime()==0){
				setThirtyTwoLevelTime(time);
			}else{
				if(time < getThirtyTwoLevelTime()) setThirtyTwoLevelTime(time);
			}
			break;

		case GameManager.LEVEL.THIRTYTHREE :
			if(getThirtyThreeLevelTime()==0){
				setThirtyThreeLevelTime(time);
			}else{
				if(time < getThirtyThreeLevelTime()) setThirtyThreeLevelTime(time);
			}
			break;

		case GameManager.LEVEL.THIRTYFOUR :
			if(getThirtyFourLevelTime()==0){
				setThirtyFourLevelTime(time);
			}else{
				if(time < getThirtyFourLevelTime()) setThirtyFourLevelTime(time);
			}
			break;

		case GameManager.LEVEL.THIRTYFIVE :
			if(getThirtyFiveLevelTime()==0){
				setThirtyFiveLevelTime(time);
			}else{
				if(time < getThirtyFiveLevelTime()) setThirtyFiveLevelTime(time);
			}
			break;

		case GameManager.LEVEL.THIRTYSIX :
			if(getThirtySixLevelTime()==0){
				setThirtySixLevelTime(time);
			}else{
				if(time < getThirtySixLevelTime()) setThirtySixLevelTime(time);
			}
			break;

		case GameManager.LEVEL.THIRTYSEVEN :
			if(getThirtySevenLevelTime()==0){
				setThirtySevenLevelTime(time);
			}else{
				if(time < getThirtySevenLevelTime()) setThirtySevenLevelTime(time);
			}
			break;

		case GameManager.LEVEL.THIRTYEIGHT :
			if(getThirtyEightLevelTime()==0){
				setThirtyEightLevelTime(time);
			}else{
				if(time < getThirtyEightLevelTime()) setThirtyEightLevelTime(time);
			}
			break;

		case GameManager.LEVEL.THIRTYNINE :
			if(getThirtyNineLevelTime()==0){
				setThirtyNineLevelTime(time);
			}else{
				if(time < getThirtyNineLevelTime()) setThirtyNineLevelTime(time);
			}
			break;



		// FOURTY opens the forties, and its pair reads and writes "TimeFourty".
		case GameManager.LEVEL.FOURTY :
			if(getFourtyLevelTime()==0){
				setFourtyLevelTime(time);
			}else{
				if(time < getFourtyLevelTime()) setFourtyLevelTime(time);
			}
			break;

		case GameManager.LEVEL.FOURTYONE :
			if(getFourtyOneLevelTime()==0){
				setFourtyOneLevelTime(time);
			}else{
				if(time < getFourtyOneLevelTime()) setFourtyOneLevelTime(time);
			}
			break;

		case GameManager.LEVEL.FOURTYTWO:
			if(getFourtyTwoLevelTime()==0){
				setFourtyTwoLevelTime(time);
			}else{
				if(time < getFourtyTwoLevelTime()) setFourtyTwoLevelTime(time);
			}
			break;

		case GameManager.LEVEL.FOURTYTHREE :
			if(getFourtyThreeLevelTime()==0){
				setFourtyThreeLevelTime(time);
			}else{
				if(time < getFourtyThreeLevelTime()) setFourtyThreeLevelTime(time);
			}
			break;

		case GameManager.LEVEL.FOURTYFOUR :
			if(getFourtyFourLevelTime()==0){
				setFourtyFourLevelTime(time);
			}else{
				if(time < getFourtyFourLevelTime()) setFourtyFourLevelTime(time);
			}
			break;

		case GameManager.LEVEL.FOURTYFIVE :
			if(getFourtyFiveLevelTime()==0){
				setFourtyFiveLevelTime(time);
			}else{
				if(time < getFourtyFiveLevelTime()) setFourtyFiveLevelTime(time);
			}
			break;

		// This case sits ahead of FOURTYSIX and FOURTYSEVEN. Switch cases match by value, so their
		// order changes nothing.
		case GameManager.LEVEL.FOURTYEIGHT :
			if(getFourtyEightLevelTime()==0){
				setFourtyEightLevelTime(time);
			}else{
				if(time < getFourtyEightLevelTime()) setFourtyEightLevelTime(time);
			}
			break;

		case GameManager.LEVEL.FOURTYSIX :
			if(getFourtySixLevelTime()==0){
				setFourtySixLevelTime(time);
			}else{
				if(time < getFourtySixLevelTime()) setFourtySixLevelTime(time);
			}
			break;
		
		case GameManager.LEVEL.FOURTYSEVEN :
			if(getFourtySevenLevelTime()==0){
				setFourtySevenLevelTime(time);
			}else{
				if(time < getFourtySevenLevelTime()) setFourtySevenLevelTime(time);
			}
			break;

		case GameManager.LEVEL.FOURTYNINE :
			if(getFourtyNineLevelTime()==0){
				setFourtyNineLevelTime(time);
			}else{
				if(time < getFourtyNineLevelTime()) setFourtyNineLevelTime(time);
			}
			break;

		// FIFTY is the last case, and "TimeFifty" is the highest level key any case here writes.
		case GameManager.LEVEL.FIFTY :
			if(getFiftyLevelTime()==0){
				setFiftyLevelTime(time);
			}else{
				if(time < getFiftyLevelTime()) setFiftyLevelTime(time);
			}
			break;

		}
	}


	/// <summary>
	/// Returns the stored best time for a level, or 0 when none has been saved.
	/// </summary>
	public static float getTimeOperation(GameManager.LEVEL levels){
		// Each case returns its getter's value directly. A stored time comes back unchanged, and
		// nothing here compares or adjusts it.
		switch(levels){
		case GameManager.LEVEL.ONE:
			return getFirstLevelTime();
		case GameManager.LEVEL.TWO:
			return getSecondLevelTime();
		case GameManager.LEVEL.THREE:
			return getThirdLevelTime();
		case GameManager.LEVEL.FOUR:
			return getFourLevelTime();
		case GameManager.LEVEL.FIVE:
			return getFiveLevelTime();
		case GameManager.LEVEL.SIX:
			return getSixLevelTime();
		case GameManager.LEVEL.SEVEN:
			return getSevenLevelTime();
		case GameManager.LEVEL.EIGHT:
			return getEightLevelTime();
		case GameManager.LEVEL.NINE:
			return getNineLevelTime();
		case GameManager.LEVEL.TEN:
			return getTenLevelTime();
		case GameManager.LEVEL.ELEVEN:
			return getElevenLevelTime();
		case GameManager.LEVEL.TWELVE:
			return getTwelveLevelTime();
		case GameManager.LEVEL.THIRTEEN:
			return getThirteenLevelTime();
		case GameManager.LEVEL.FOURTEEN:
			return getFourteenLevelTime();
		case GameManager.LEVEL.FIFTEEN :
			return getFifteenLevelTime();
		case GameManager.LEVEL.SIXTEEN :
  			return getSixteenLevelTime();
		case GameManager.LEVEL.SEVENTEEN :
			return getSeventeenLevelTime();
		case GameManager.LEVEL.EIGHTEEN :
			return getEighteenLevelTime();
		case GameManager.LEVEL.NINETEEN :
			return getNinteenLevelTime();
		case GameManager.LEVEL.TWENTY :
			return getTwentyLevelTime();
		case GameManager.LEVEL.TWENTYONE :
			return getTwentyOneLevelTime();
		case GameManager.LEVEL.TWENTYTWO :
			return getTwentyTwoLevelTime();
		case GameManager.LEVEL.TWENTYTHREE :
			return getTwentyThreeLevelTime();
		case GameManager.LEVEL.TWENTYFOUR :
			return getTwentyFourLevelTime();
		case GameManager.LEVEL.TWENTYFIVE :
			return getTwentyFiveLevelTime();
		case GameManager.LEVEL.TWENTYSIX :
			return getTwentySixLevelTime();
		case GameManager.LEVEL.TWENTYSEVEN :
			return getTwentySevenLevelTime();
		case GameManager.LEVEL.TWENTYEIGHT :
			return getTwentyEightLevelTime();
		case GameManager.LEVEL.TWENTYNINE :
			return getTwentyNineLevelTime();
		case GameManager.LEVEL.THIRTY :
			return getThirtyLevelTime();
		case GameManager.LEVEL.THIRTYONE :
			return getThirtyOneLevelTime();
		case GameManager.LEVEL.THIRTYTWO :
			return getThirtyTwoLevelTime();
		case GameManager.LEVEL.THIRTYTHREE :
			return getThirtyThreeLevelTime();
		case GameManager.LEVEL.THIRTYFOUR :
			return getThirtyFourLevelTime();
		case GameManager.LEVEL.THIRTYFIVE :
			return getThirtyFiveLevelTime();
		case GameManager.LEVEL.THIRTYSIX :
			return getThirtySixLevelTime();
		case GameManager.LEVEL.THIRTYSEVEN :
			return getThirtySevenLevelTime();
		case GameManager.LEVEL.THIRTYEIGHT :
			return getThirtyEightLevelTime();
		case GameManager.LEVEL.THIRTYNINE :
			return getThirtyNineLevelTime();
		// The cases from here to FIFTY read the keys that start with "TimeFourty" and the single
		// key "TimeFifty".
		case GameManager.LEVEL.FOURTY :
			return getFourtyLevelTime();
		case GameManager.LEVEL.FOURTYONE :
			return getFourtyOneLevelTime();
		case GameManager.LEVEL.FOURTYTWO :
			return getFourtyTwoLevelTime();
		case GameManager.LEVEL.FOURTYTHREE :
			return getFourtyThreeLevelTime();
		case GameManager.LEVEL.FOURTYFOUR :
			return getFourtyFourLevelTime();
		case GameManager.LEVEL.FOURTYFIVE :
			return getFourtyFiveLevelTime();
		case GameManager.LEVEL.FOURTYSIX :
			return getFourtySixLevelTime();
		case GameManager.LEVEL.FOURTYSEVEN :
			return getFourtySevenLevelTime();
		case GameManager.LEVEL.FOURTYEIGHT :
			return getFourtyEightLevelTime();
		case GameManager.LEVEL.FOURTYNINE :
			return getFourtyNineLevelTime();
		case GameManager.LEVEL.FIFTY :
			return getFiftyLevelTime();
		}
		// Reached only for a level value with no case above. It returns 0, the same as a level
		// with no saved time, so callers cannot tell the two apart.
		return 0;
	}

	//Next Level
	public static GameManager.LEVEL getCurrentNextLevel(GameManager.LEVEL current_level){
		// Each level returns the next one by number. For example, NINETEEN gives TWENTY and
		// FOURTYNINE gives FIFTY.
		switch (current_level) {
		case GameManager.LEVEL.ONE:
			return GameManager.LEVEL.TWO;
		case GameManager.LEVEL.TWO:
			return GameManager.LEVEL.THREE;
		case GameManager.LEVEL.THREE:
			return GameManager.LEVEL.FOUR;
		case GameManager.LEVEL.FOUR:
			return GameManager.LEVEL.FIVE;
		case GameManager.LEVEL.FIVE:
			return GameManager.LEVEL.SIX;
		case GameManager.LEVEL.SIX:
			return GameManager.LEVEL.SEVEN;
		case GameManager.LEVEL.SEVEN:
			return GameManager.LEVEL.EIGHT;
		case GameManager.LEVEL.EIGHT:
			return GameManager.LEVEL.NINE;
		case GameManager.LEVEL.NINE:
			return GameManager.LEVEL.TEN;
		case GameManager.LEVEL.TEN:
			return GameManager.LEVEL.ELEVEN;
		case GameManager.LEVEL.ELEVEN:
			return GameManager.LEVEL.TWELVE;
		case GameManager.LEVEL.TWELVE:
			return GameManager.LEVEL.THIRTEEN;
		case GameManager.LEVEL.THIRTEEN:
			return GameManager.LEVEL.FOURTEEN;
		case GameManager.LEVEL.FOURTEEN:
			return GameManager.LEVEL.FIFTEEN;
		case GameManager.LEVEL.FIFTEEN:
			return GameManager.LEVEL.SIXTEEN;
		case GameManager.LEVEL.SIXTEEN:
			return GameManager.LEVEL.SEVENTEEN;
		case GameManager.LEVEL.SEVENTEEN:
			return GameManager.LEVEL.EIGHTEEN;
		case GameManager.LEVEL.EIGHTEEN:
			return GameManager.LEVEL.NINETEEN;

		case GameManager.LEVEL.NINETEEN:
			return GameManager.LEVEL.TWENTY;
		case GameManager.LEVEL.TWENTY:
			return GameManager.LEVEL.TWENTYONE;
		case GameManager.LEVEL.TWENTYONE:
			return GameManager.LEVEL.TWENTYTWO;
		case GameManager.LEVEL.TWENTYTWO:
			return GameManager.LEVEL.TWENTYTHREE;
		case GameManager.LEVEL.TWENTYTHREE:
			return GameManager.LEVEL.TWENTYFOUR;
		case GameManager.LEVEL.TWENTYFOUR:
			return GameManager.LEVEL.TWENTYFIVE;
		case GameManager.LEVEL.TWENTYFIVE:
			return GameManager.LEVEL.TWENTYSIX;
		case GameManager.LEVEL.TWENTYSIX:
			return GameManager.LEVEL.TWENTYSEVEN;
		case GameManager.LEVEL.TWENTYSEVEN:
			return GameManager.LEVEL.TWENTYEIGHT;
		case GameManager.LEVEL.TWENTYEIGHT:
			return GameManager.LEVEL.TWENTYNINE;
		case GameManager.LEVEL.TWENTYNINE:
			return GameManager.LEVEL.THIRTY;
		case GameManager.LEVEL.THIRTY:
			return GameManager.LEVEL.THIRTYONE;
		case GameManager.LEVEL.THIRTYONE:
			return GameManager.LEVEL.THIRTYTWO;
		case GameManager.LEVEL.THIRTYTWO:
			return GameManager.LEVEL.THIRTYTHREE;
		case GameManager.LEVEL.THIRTYTHREE:
			return GameManager.LEVEL.THIRTYFOUR;
		case GameManager.LEVEL.THIRTYFOUR:
			return GameManager.LEVEL.THIRTYFIVE;
		case GameManager.LEVEL.THIRTYFIVE:
			return GameManager.LEVEL.THIRTYSIX;
		case GameManager.LEVEL.THIRTYSIX:
			return GameManager.LEVEL.THIRTYSEVEN;
		case GameManager.LEVEL.THIRTYSEVEN:
			return GameManager.LEVEL.THIRTYEIGHT;
		case GameManager.LEVEL.THIRTYEIGHT:
			return GameManager.LEVEL.THIRTYNINE;
		case GameManager.LEVEL.THIRTYNINE:
			// THIRTYNINE steps into the forties, which this enum names FOURTY.
			return GameManager.LEVEL.FOURTY;



		case GameManager.LEVEL.FOURTY:
			return GameManager.LEVEL.FOURTYONE;
		case GameManager.LEVEL.FOURTYONE:
			return GameManager.LEVEL.FOURTYTWO;
		case GameManager.LEVEL.FOURTYTWO:
			return GameManager.LEVEL.FOURTYTHREE;
		case GameManager.LEVEL.FOURTYTHREE:
			return GameManager.LEVEL.FOURTYFOUR;
		case GameManager.LEVEL.FOURTYFOUR:
			return GameManager.LEVEL.FOURTYFIVE;
		case GameManager.LEVEL.FOURTYFIVE:
			return GameManager.LEVEL.FOURTYSIX;
		case GameManager.LEVEL.FOURTYSIX:
			return GameManager.LEVEL.FOURTYSEVEN;
		case GameManager.LEVEL.FOURTYSEVEN:
			return GameManager.LEVEL.FOURTYEIGHT;
		case GameManager.LEVEL.FOURTYEIGHT:
			return GameManager.LEVEL.FOURTYNINE;
		case GameManager.LEVEL.FOURTYNINE:
			return GameManager.LEVEL.FIFTY;
		// FIFTY has no successor, so finishing the last level keeps it the highest reached.
		case GameManager.LEVEL.FIFTY:
			return GameManager.LEVEL.FIFTY;
		}
		// Any value with no case above gets ONE instead of an error.
		return GameManager.LEVEL.ONE;
	}




	/// <summary>
	/// Maps a level to its scene number. Each level maps to its level number plus 2, so ONE gives
	/// 3, TWENTY gives 22 and FIFTY gives 52. Scenes below 3 are outside this mapping.
	/// </summary>
	public static int getCurrentLevel(GameManager.LEVEL level_mode){
		// The cases form a fixed table rather than arithmetic. Each new level needs its own line
		// here and the mirrored line in getLevelMode, or the two stop being inverses.
		switch (level_mode) {
		case GameManager.LEVEL.ONE:
			return 3;
		case GameManager.LEVEL.TWO:
			return 4;
		case GameManager.LEVEL.THREE:
			return 5;
		case GameManager.LEVEL.FOUR:
			return 6;
		case GameManager.LEVEL.FIVE:
			return 7;
		case GameManager.LEVEL.SIX:
			return 8;
		case GameManager.LEVEL.SEVEN:
			return 9;
		case GameManager.LEVEL.EIGHT:
			return 10;
		case GameManager.LEVEL.NINE:
			return 11;
		case GameManager.LEVEL.TEN:
			return 12;
		case GameManager.LEVEL.ELEVEN:
			return 13;
		case GameManager.LEVEL.TWELVE:
			return 14;
		case GameManager.LEVEL.THIRTEEN:
			return 15;
		case GameManager.LEVEL.FOURTEEN:
			return 16;
		case GameManager.LEVEL.FIFTEEN:
			return 17;
		case GameManager.LEVEL.SIXTEEN:
			return 18;
		case GameManager.LEVEL.SEVENTEEN:
			return 19;
		case GameManager.LEVEL.EIGHTEEN:
			return 20;
		case GameManager.LEVEL.NINETEEN:
			return 21;
		case GameManager.LEVEL.TWENTY:
			// This is the summary's TWENTY example. The same offset of 2 holds for every case
			// after it.
			return 22;

		case GameManager.LEVEL.TWENTYONE:
			return 23;

		case GameManager.LEVEL.TWENTYTWO:
			return 24;
		case GameManager.LEVEL.TWENTYTHREE:
			return 25;
		case GameManager.LEVEL.TWENTYFOUR:
			return 26;
		case GameManager.LEVEL.TWENTYFIVE:
			return 27;
		case GameManager.LEVEL.TWENTYSIX:
			return 28;
		case GameManager.LEVEL.TWENTYSEVEN:
			return 29;
		case GameManager.LEVEL.TWENTYEIGHT:
			return 30;
		case GameManager.LEVEL.TWENTYNINE:
			return 31;
		case GameManager.LEVEL.THIRTY:
			return 32;
		case GameManager.LEVEL.THIRTYONE:
			return 33;
		case GameManager.LEVEL.THIRTYTWO:
			return 34;
		case GameManager.LEVEL.THIRTYTHREE:
			return 35;
		case GameManager.LEVEL.THIRTYFOUR:
			return 36;
		case GameManager.LEVEL.THIRTYFIVE:
			return 37;
		case GameManager.LEVEL.THIRTYSIX:
			return 38;
		case GameManager.LEVEL.THIRTYSEVEN:
			return 39;
		case GameManager.LEVEL.THIRTYEIGHT:
			return 40;
		case GameManager.LEVEL.THIRTYNINE:
			return 41;


		case GameManager.LEVEL.FOURTY:
			return 42;
		case GameManager.LEVEL.FOURTYONE:
			return 43;
		case GameManager.LEVEL.FOURTYTWO:
			return 44;
		case GameManager.LEVEL.FOURTYTHREE:
			return 45;
		case GameManager.LEVEL.FOURTYFOUR:
			return 46;
		case GameManager.LEVEL.FOURTYFIVE:
			return 47;
		case GameManager.LEVEL.FOURTYSIX:
			return 48;
		case GameManager.LEVEL.FOURTYSEVEN:
			return 49;
		case GameManager.LEVEL.FOURTYEIGHT:
			return 50;
		case GameManager.LEVEL.FOURTYNINE:
			return 51;
		// 52 is the highest number this table produces and also the highest that getLevelMode
		// accepts.
		case GameManager.LEVEL.FIFTY:
			return 52;
			 
		}

		// Any unlisted level gets 1, which lies outside the 3 to 52 range. getLevelMode(1) returns
		// ONE, so a round trip through an unlisted value ends at the first level.
		return 1;
	}

	//Get current level mode by id
	public static GameManager.LEVEL getLevelMode(int level_id){
		// The inverse of getCurrentLevel: the table takes away the offset of 2. For example, 3
		// gives ONE, 22 gives TWENTY and 52 gives FIFTY. For each of the fifty levels,
		// getLevelMode(getCurrentLevel(level)) returns that same level.
		switch (level_id) {
		case 3:
			return GameManager.LEVEL.ONE;
		case 4:
			return GameManager.LEVEL.TWO;
		case 5:
			return GameManager.LEVEL.THREE;
		case 6:
			return GameManager.LEVEL.FOUR;
		case 7:
			return GameManager.LEVEL.FIVE;
		case 8:
			return GameManager.LEVEL.SIX;
		case 9:
			return GameManager.LEVEL.SEVEN;
		case 10:
			return GameManager.LEVEL.EIGHT;
		case 11:
			return GameManager.LEVEL.NINE;
		case 12:
			return GameManager.LEVEL.TEN;
		case 13:
			return GameManager.LEVEL.ELEVEN;
		case 14:
			return GameManager.LEVEL.TWELVE;
		case 15:
			return GameManager.LEVEL.THIRTEEN;
		case 16:
			return GameManager.LEVEL.FOURTEEN;
		case 17:
			return GameManager.LEVEL.FIFTEEN;
		case 18:
			return GameManager.LEVEL.SIXTEEN;
		case 19:
			return GameManager.LEVEL.SEVENTEEN;
		case 20:
			return GameManager.LEVEL.EIGHTEEN;
		case 21:
			return GameManager.LEVEL.NINETEEN;
		// 22 comes back as TWENTY, matching getCurrentLevel(TWENTY).
		case 22:
			return GameManager.LEVEL.TWENTY;
		case 23:
			return GameManager.LEVEL.TWENTYONE;
		case 24:
			return GameManager.LEVEL.TWENTYTWO;
		case 25:
			return GameManager.LEVEL.TWENTYTHREE;
		case 26:
			return GameManager.LEVEL.TWENTYFOUR;
		case 27:
			return GameManager.LEVEL.TWENTYFIVE;
		case 28:
			return GameManager.LEVEL.TWENTYSIX;
		case 29:
			return GameManager.LEVEL.TWENTYSEVEN;
		case 30:
			return GameManager.LEVEL.TWENTYEIGHT;
		case 31:
			return GameManager.LEVEL.TWENTYNINE;
		case 32:
			return GameManager.LEVEL.THIRTY;
		case 33:
			return GameManager.LEVEL.THIRTYONE;
		case 34:
			return GameManager.LEVEL.THIRTYTWO;
		case 35:
			return GameManager.LEVEL.THIRTYTHREE;
		case 36:
			return GameManager.LEVEL.THIRTYFOUR;
		case 37:
			return GameManager.LEVEL.THIRTYFIVE;
		case 38:
			return GameManager.LEVEL.THIRTYSIX;
		case 39:
			return GameManager.LEVEL.THIRTYSEVEN;
		case 40:
			return GameManager.LEVEL.THIRTYEIGHT;
		case 41:
			return GameManager.LEVEL.THIRTYNINE;
		case 42:
			return GameManager.LEVEL.FOURTY;
		case 43:
			return GameManager.LEVEL.FOURTYONE;
		case 44:
			return GameManager.LEVEL.FOURTYTWO;
		case 45:
			return GameManager.LEVEL.FOURTYTHREE;
		case 46:
			return GameManager.LEVEL.FOURTYFOUR;
		case 47:
			return GameManager.LEVEL.FOURTYFIVE;
		case 48:
			return GameManager.LEVEL.FOURTYSIX;
		case 49:
			return GameManager.LEVEL.FOURTYSEVEN;
		case 50:
			return GameManager.LEVEL.FOURTYEIGHT;
		case 51:
			return GameManager.LEVEL.FOURTYNINE;
		case 52:
			return GameManager.LEVEL.FIFTY;
		}
		// Ids below 3 or above 52 all fall back to ONE, so the result always names a level. That
		// includes the 0 that getLevel returns before SetLevel has ever run.
		return GameManager.LEVEL.ONE;
	}



}
