/*
 * Drives a level-select screen of fifty tiles in which a tile's lock state is its renderer's
 * texture: Update reacts to a tile only while it shows its plain texture. OnEnable gives every
 * object tagged "Buttons" the plate material and opens the first tile. Start then reads the stored
 * progress value from PlayerData, opens further tiles using an offset of two (a stored 3 means
 * only the first tile), fills the best-time labels and arms the menu flags. On a mouse press over
 * an open tile, Update plays the button sound, clears any glow through UpdateLevelTexture, puts
 * that tile's glow texture on, copies its target seconds into Manager, and starts a half-second
 * coroutine. That coroutine writes a scene value into Preloader.level_int and then adds the
 * preloader scene. A tap on the menu GUITexture is accepted only while InitiateValue's flags are
 * set; it returns to the preloader through PreviousScene and turns those flags and the swipe
 * component off.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelSelectionManager : MonoBehaviour {

	/// <summary>
	/// Hit-tested in screen pixels against Input.mousePosition in Update, so it needs no collider;
	/// it is given menudown as its texture once a menu tap is accepted.
	/// </summary>
	public GUITexture menuButton;
	public Texture2D menudown;
	/// <summary>
	/// Tile objects whose renderer texture doubles as their state. The plain _levelN texture means
	/// open and clickable, and the _levelN_glow texture means just pressed. Any other texture means
	/// closed, because Update only acts when the texture is the plain one.
	/// </summary>
	public GameObject Level1;
	public GameObject Level2;
	public GameObject Level3;
	public GameObject Level4;
	public GameObject Level5;
	public GameObject Level6;
	public GameObject Level7;
	public GameObject Level8;
	public GameObject Level9;
	public GameObject Level10;
	public GameObject Level11;
	public GameObject Level12;
	public GameObject Level13;
	public GameObject Level14;
	public GameObject Level15;
	public GameObject Level16;
	public GameObject Level17;
	public GameObject Level18;
	public GameObject Level19;
	public GameObject Level20;
	public GameObject Level21;
	public GameObject Level22;
	public GameObject Level23;
	public GameObject Level24;
	public GameObject Level25;
	public GameObject Level26;
	public GameObject Level27;
	public GameObject Level28;
	public GameObject Level29;
	public GameObject Level30;
	public GameObject Level31;
	public GameObject Level32;
	public GameObject Level33;
	public GameObject Level34;
	public GameObject Level35;
	public GameObject Level36;
	public GameObject Level37;
	public GameObject Level38;
	public GameObject Level39;
	public GameObject Level40;
	public GameObject Level41;
	public GameObject Level42;
	public GameObject Level43;
	public GameObject Level44;
	public GameObject Level45;
	public GameObject Level46;
	public GameObject Level47;
	public GameObject Level48;
	public GameObject Level49;
	public GameObject Level50;


	/// <summary>
	/// Open-state textures, compared by reference in Update, so a tile must hold this exact Texture
	/// object for a press on it to count.
	/// </summary>
	public Texture _level1;
	public Texture _level2;
	public Texture _level3;
	public Texture _level4;
	public Texture _level5;
	public Texture _level6;
	public Texture _level7;
	public Texture _level8;
	public Texture _level9;
	public Texture _level10;
	public Texture _level11;
	public Texture _level12;
	public Texture _level13;
	public Texture _level14;
	public Texture _level15;
	public Texture _level16;
	public Texture _level17;
	public Texture _level18;
	public Texture _level19;
	public Texture _level20;
	public Texture _level21;
	public Texture _level22;
	public Texture _level23;
	public Texture _level24;
	public Texture _level25;
	public Texture _level26;
	public Texture _level27;
	public Texture _level28;
	public Texture _level29;
	public Texture _level30;
	public Texture _level31;
	public Texture _level32;
	public Texture _level33;
	public Texture _level34;
	public Texture _level35;
	public Texture _level36;
	public Texture _level37;
	public Texture _level38;
	public Texture _level39;
	public Texture _level40;
	public Texture _level41;
	public Texture _level42;
	public Texture _level43;
	public Texture _level44;
	public Texture _level45;
	public Texture _level46;
	public Texture _level47;
	public Texture _level48;
	public Texture _level49;
	public Texture _level50;

	/// <summary>
	/// Pressed-state textures. Putting one on a tile also makes that tile fail its check in Update,
	/// so further presses on it are ignored until UpdateLevelTexture restores the plain texture.
	/// </summary>
	public Texture _level1_glow;
	public Texture _level2_glow;
	public Texture _level3_glow;
	public Texture _level4_glow;
	public Texture _level5_glow;
	public Texture _level6_glow;
	public Texture _level7_glow;
	public Texture _level8_glow;
	public Texture _level9_glow;
	public Texture _level10_glow;
	public Texture _level11_glow;
	public Texture _level12_glow;
	public Texture _level13_glow;
	public Texture _level14_glow;
	public Texture _level15_glow;
	public Texture _level16_glow;
	public Texture _level17_glow;
	public Texture _level18_glow;
	public Texture _level19_glow;
	public Texture _level20_glow;
	public Texture _level21_glow;
	public Texture _level22_glow;
	public Texture _level23_glow;
	public Texture _level24_glow;
	public Texture _level25_glow;
	public Texture _level26_glow;
	public Texture _level27_glow;
	public Texture _level28_glow;
	public Texture _level29_glow;
	public Texture _level30_glow;
	public Texture _level31_glow;
	public Texture _level32_glow;
	public Texture _level33_glow;
	public Texture _level34_glow;
	public Texture _level35_glow;
	public Texture _level36_glow;
	public Texture _level37_glow;
	public Texture _level38_glow;
	public Texture _level39_glow;
	public Texture _level40_glow;
	public Texture _level41_glow;
	public Texture _level42_glow;
	public Texture _level43_glow;
	public Texture _level44_glow;
	public Texture _level45_glow;
	public Texture _level46_glow;
	public Texture _level47_glow;
	public Texture _level48_glow;
	public Texture _level49_glow;
	public Texture _level50_glow;


	public Texture Sound_on;
	public Texture Sound_off;


	/// <summary>
	/// Static, so the value is shared by every instance and outlives this object. It gates each
	/// PlayOneShot of the button clip in this class, and Awake sets it back to true every time it
	/// runs.
	/// </summary>
	public static bool sound;

	/// <summary>
	/// Scene values that the coroutines write into Preloader.level_int: Back_Screen by BackLevel,
	/// Level_1 by LoadGamePlay and Level_N by LoadLevelN. This code never assigns them, so they
	/// come from serialized data or stay 0.
	/// </summary>
	public int Back_Screen;
	public int Level_1;
	public int Level_2;
	public int Level_3;
	public int Level_4;
	public int Level_5;
	public int Level_6;
	public int Level_7;
	public int Level_8;
	public int Level_9;
	public int Level_10;

	public int Level_11;
	public int Level_12;
	public int Level_13;
	public int Level_14;
	public int Level_15;
	public int Level_16;
	public int Level_17;
	public int Level_18;
	public int Level_19;
	public int Level_20;

	public int Level_21;
	public int Level_22;
	public int Level_23;
	public int Level_24;
	public int Level_25;
	public int Level_26;
	public int Level_27;
	public int Level_28;
	public int Level_29;
	public int Level_30;

	public int Level_31;
	public int Level_32;
	public int Level_33;
	public int Level_34;
	public int Level_35;
	public int Level_36;
	public int Level_37;
	public int Level_38;
	public int Level_39;
	public int Level_40;

	public int Level_41;
	public int Level_42;
	public int Level_43;
	public int Level_44;
	public int Level_45;
	public int Level_46;
	public int Level_47;
	public int Level_48;
	public int Level_49;
	public int Level_50;

	/// <summary>
	/// Best-time labels indexed from zero, so label k belongs to level k + 1. TimeShowTextOperation
	/// writes indexes 0 to 49, so the list needs at least fifty entries or the indexer throws.
	/// </summary>
	public List<TextMesh> timetext;

	/// <summary>
	/// Per-level target times indexed from zero; a press on tile N copies seconds[N - 1], so tile 7
	/// reads seconds[6]. The presses handled in Update need at least 21 entries.
	/// </summary>
	public List<int> seconds;

	public AudioClip buttonclip;
	/// <summary>
	/// Replaced in Awake by a component added to the main camera, so any value serialized here is
	/// overwritten.
	/// </summary>
	public AudioSource audiosource;
	public AudioClip audio_clip;
	/// <summary>
	/// Given in OnEnable to every object tagged "Buttons", whichever tile it belongs to.
	/// </summary>
	public Material platebackground;
	
	/// <summary>
	/// Rebuilt from an empty list on each enable, so it holds only the tagged objects that exist at
	/// that moment and never duplicates from an earlier enable.
	/// </summary>
	public List<Transform> plates;
	
	/// <summary>
	/// Copy of the stored progress value taken in Start, on the scale where tile N opens once the
	/// value reaches N + 2.
	/// </summary>
	public int levelopened;

	/// <summary>
	/// Set true by UpdateLevelTexture after each tile reset and set false when a menu tap is
	/// accepted.
	/// </summary>
	public bool isNextBlink;

	/// <summary>
	/// Together these gate the menu tap: either one being true lets a tap through. Both are cleared
	/// after an accepted tap, so later taps do nothing until InitiateValue sets them again.
	/// </summary>
	public bool is_next;
	public bool is_back;



	/// <summary>
	/// Static, so it is visible to other classes without a reference to this object. It is set true
	/// by InitiateValue and false on an accepted menu tap, at the same moment the Swipe component
	/// is disabled.
	/// </summary>
	public static bool is_swipe_on;
	 

	/// <summary>
	/// Runs before OnEnable and Start. Camera.main is null when no camera is tagged MainCamera, and
	/// in that case the AddComponent line throws.
	/// </summary>
	void Awake()
	{
		sound = true;
				// Loaded by path from a Resources folder; Resources.Load returns null when nothing
				// matches, and the cast then leaves buttonclip null.
				buttonclip = (AudioClip)Resources.Load ("SoundPlay/Button" , typeof(AudioClip));
		// A new AudioSource is added on every Awake rather than reusing one already on the camera.
		audiosource = Camera.main.gameObject.AddComponent<AudioSource>();
		// Looping and playOnAwake are off, so the source is silent until PlayOneShot is called for
		// a button press.
		audiosource.loop = false;
		audiosource.playOnAwake = false;

	}

	/// <summary>
	/// Runs after Awake and before Start, and again each time the object is re-enabled.
	/// </summary>
	void OnEnable()
	{
		plates = new List<Transform>();
		
		// FindGameObjectsWithTag returns only active objects, so inactive plates get neither a
		// place in the list nor the material.
		GameObject[] plateObjects = GameObject.FindGameObjectsWithTag("Buttons");
		
		foreach(GameObject plate in plateObjects)
		{
			plates.Add(plate.transform);
			
			// Every tagged plate gets the same background material regardless of which tile it
			// sits under.
			plate.transform.renderer.material = platebackground;
		}

		// The first tile is opened here on every enable, independent of saved progress. This is
		// why Start's loop begins at the second tile, while UpdateLevelTexture, which runs later,
		// includes the first tile again.
		Level1.transform.renderer.material.mainTexture = _level1;

	}

	/// <summary>
	/// Every pass of the outer loop first resets label i and then reruns all fifty saved-time
	/// checks. By the end, each label from 0 to 49 has been reset once, and every label with a
	/// positive saved time holds that time.
	/// </summary>
	void TimeShowTextOperation()
	{
		for(int i = 0; i < 50 ; i++)
		{
		// Label i starts at "0:00" and keeps it unless its level has a saved time below.
		timetext [i].text = "0:00";
		// A saved time of zero or less counts as not played; the label is left as it was set just
		// above.
		if(PlayerData.getFirstLevelTime() > 0.0f)
		{
				// The time is split into its whole part and its fraction, the fraction is rounded
				// to two places through ToString("f2") and parsed back, the two are added as a
				// float, and the sum is printed with default formatting. For 12.346: floor 12,
				// fraction about 0.346 gives "0.35", sum 12.35, label "12.35". For 7.5 the label
				// reads "7.5", not "7.50". A fraction of 0.996 rounds to 1.00, so 3.996 shows "4".
				// ToString and Parse both use the current culture.
				timetext[0].text = ((int)Mathf.Floor(PlayerData.getFirstLevelTime()) + float.Parse((PlayerData.getFirstLevelTime() - (int)Mathf.Floor(PlayerData.getFirstLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getSecondLevelTime() > 0.0f)
		{
				// Same formula for level 2 into label index 1; each later block pairs the
				// PlayerData getter for level k with label k - 1.
				timetext[1].text = ((int)Mathf.Floor(PlayerData.getSecondLevelTime()) + float.Parse((PlayerData.getSecondLevelTime() - (int)Mathf.Floor(PlayerData.getSecondLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getThirdLevelTime() > 0.0f)
		{
				timetext[2].text = ((int)Mathf.Floor(PlayerData.getThirdLevelTime()) + float.Parse((PlayerData.getThirdLevelTime() - (int)Mathf.Floor(PlayerData.getThirdLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getFourLevelTime() > 0.0f)
		{
				timetext[3].text = ((int)Mathf.Floor(PlayerData.getFourLevelTime()) + float.Parse((PlayerData.getFourLevelTime() - (int)Mathf.Floor(PlayerData.getFourLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getFiveLevelTime() > 0.0f)
		{
				timetext[4].text = ((int)Mathf.Floor(PlayerData.getFiveLevelTime()) + float.Parse((PlayerData.getFiveLevelTime() - (int)Mathf.Floor(PlayerData.getFiveLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getSixLevelTime() > 0.0f)
		{
				timetext[5].text = ((int)Mathf.Floor(PlayerData.getSixLevelTime()) + float.Parse((PlayerData.getSixLevelTime() - (int)Mathf.Floor(PlayerData.getSixLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getSevenLevelTime() > 0.0f)
		{
				timetext[6].text = ((int)Mathf.Floor(PlayerData.getSevenLevelTime()) + float.Parse((PlayerData.getSevenLevelTime() - (int)Mathf.Floor(PlayerData.getSevenLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getEightLevelTime() > 0.0f)
		{
				timetext[7].text = ((int)Mathf.Floor(PlayerData.getEightLevelTime()) + float.Parse((PlayerData.getEightLevelTime() - (int)Mathf.Floor(PlayerData.getEightLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getNineLevelTime() > 0.0f)
		{
				timetext[8].text = ((int)Mathf.Floor(PlayerData.getNineLevelTime()) + float.Parse((PlayerData.getNineLevelTime() - (int)Mathf.Floor(PlayerData.getNineLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getTenLevelTime() > 0.0f)
		{
				timetext[9].text = ((int)Mathf.Floor(PlayerData.getTenLevelTime()) + float.Parse((PlayerData.getTenLevelTime() - (int)Mathf.Floor(PlayerData.getTenLevelTime())).ToString("f2"))) + "";
		}

		// Levels 11 to 20 go into labels 10 to 19.
		if(PlayerData.getElevenLevelTime() > 0.0f)
		{
				timetext[10].text = ((int)Mathf.Floor(PlayerData.getElevenLevelTime()) + float.Parse((PlayerData.getElevenLevelTime() - (int)Mathf.Floor(PlayerData.getElevenLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getTwelveLevelTime() > 0.0f)
		{
				timetext[11].text = ((int)Mathf.Floor(PlayerData.getTwelveLevelTime()) + float.Parse((PlayerData.getTwelveLevelTime() - (int)Mathf.Floor(PlayerData.getTwelveLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getThirteenLevelTime() > 0.0f)
		{
				timetext[12].text = ((int)Mathf.Floor(PlayerData.getThirteenLevelTime()) + float.Parse((PlayerData.getThirteenLevelTime() - (int)Mathf.Floor(PlayerData.getThirteenLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getFourteenLevelTime() > 0.0f)
		{
				timetext[13].text = ((int)Mathf.Floor(PlayerData.getFourteenLevelTime()) + float.Parse((PlayerData.getFourteenLevelTime() - (int)Mathf.Floor(PlayerData.getFourteenLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getFifteenLevelTime() > 0.0f)
		{
				timetext[14].text = ((int)Mathf.Floor(PlayerData.getFifteenLevelTime()) + float.Parse((PlayerData.getFifteenLevelTime() - (int)Mathf.Floor(PlayerData.getFifteenLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getSixteenLevelTime() > 0.0f)
		{
				timetext[15].text = ((int)Mathf.Floor(PlayerData.getSixteenLevelTime()) + float.Parse((PlayerData.getSixteenLevelTime() - (int)Mathf.Floor(PlayerData.getSixteenLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getSeventeenLevelTime() > 0.0f)
		{
				timetext[16].text = ((int)Mathf.Floor(PlayerData.getSeventeenLevelTime()) + float.Parse((PlayerData.getSeventeenLevelTime() - (int)Mathf.Floor(PlayerData.getSeventeenLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getEighteenLevelTime() > 0.0f)
		{
				timetext[17].text = ((int)Mathf.Floor(PlayerData.getEighteenLevelTime()) + float.Parse((PlayerData.getEighteenLevelTime() - (int)Mathf.Floor(PlayerData.getEighteenLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getNinteenLevelTime() > 0.0f)
		{
				timetext[18].text = ((int)Mathf.Floor(PlayerData.getNinteenLevelTime()) + float.Parse((PlayerData.getNinteenLevelTime() - (int)Mathf.Floor(PlayerData.getNinteenLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getTwentyLevelTime() > 0.0f)
		{
				timetext[19].text = ((int)Mathf.Floor(PlayerData.getTwentyLevelTime()) + float.Parse((PlayerData.getTwentyLevelTime() - (int)Mathf.Floor(PlayerData.getTwentyLevelTime())).ToString("f2"))) + "";
		}
		
		// Levels 21 to 30 go into labels 20 to 29.
		if(PlayerData.getTwentyOneLevelTime() > 0.0f)
		{
				timetext[20].text = ((int)Mathf.Floor(PlayerData.getTwentyOneLevelTime()) + float.Parse((PlayerData.getTwentyOneLevelTime() - (int)Mathf.Floor(PlayerData.getTwentyOneLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getTwentyTwoLevelTime() > 0.0f)
		{
				timetext[21].text = ((int)Mathf.Floor(PlayerData.getTwentyTwoLevelTime()) + float.Parse((PlayerData.getTwentyTwoLevelTime() - (int)Mathf.Floor(PlayerData.getTwentyTwoLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getTwentyThreeLevelTime() > 0.0f)
		{
				timetext[22].text = ((int)Mathf.Floor(PlayerData.getTwentyThreeLevelTime()) + float.Parse((PlayerData.getTwentyThreeLevelTime() - (int)Mathf.Floor(PlayerData.getTwentyThreeLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getTwentyFourLevelTime() > 0.0f)
		{
				timetext[23].text = ((int)Mathf.Floor(PlayerData.getTwentyFourLevelTime()) + float.Parse((PlayerData.getTwentyFourLevelTime() - (int)Mathf.Floor(PlayerData.getTwentyFourLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getTwentyFiveLevelTime() > 0.0f)
		{
				timetext[24].text = ((int)Mathf.Floor(PlayerData.getTwentyFiveLevelTime()) + float.Parse((PlayerData.getTwentyFiveLevelTime() - (int)Mathf.Floor(PlayerData.getTwentyFiveLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getTwentySixLevelTime() > 0.0f)
		{
				timetext[25].text = ((int)Mathf.Floor(PlayerData.getTwentySixLevelTime()) + float.Parse((PlayerData.getTwentySixLevelTime() - (int)Mathf.Floor(PlayerData.getTwentySixLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getTwentySevenLevelTime() > 0.0f)
		{
				timetext[26].text = ((int)Mathf.Floor(PlayerData.getTwentySevenLevelTime()) + float.Parse((PlayerData.getTwentySevenLevelTime() - (int)Mathf.Floor(PlayerData.getTwentySevenLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getTwentyEightLevelTime() > 0.0f)
		{
				timetext[27].text = ((int)Mathf.Floor(PlayerData.getTwentyEightLevelTime()) + float.Parse((PlayerData.getTwentyEightLevelTime() - (int)Mathf.Floor(PlayerData.getTwentyEightLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getTwentyNineLevelTime() > 0.0f)
		{
				timetext[28].text = ((int)Mathf.Floor(PlayerData.getTwentyNineLevelTime()) + float.Parse((PlayerData.getTwentyNineLevelTime() - (int)Mathf.Floor(PlayerData.getTwentyNineLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getThirtyLevelTime() > 0.0f)
		{
				timetext[29].text = ((int)Mathf.Floor(PlayerData.getThirtyLevelTime()) + float.Parse((PlayerData.getThirtyLevelTime() - (int)Mathf.Floor(PlayerData.getThirtyLevelTime())).ToString("f2"))) + "";
		}

		// Levels 31 to 40 go into labels 30 to 39.
		if(PlayerData.getThirtyOneLevelTime() > 0.0f)
		{
				timetext[30].text = ((int)Mathf.Floor(PlayerData.getThirtyOneLevelTime()) + float.Parse((PlayerData.getThirtyOneLevelTime() - (int)Mathf.Floor(PlayerData.getThirtyOneLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getThirtyTwoLevelTime() > 0.0f)
		{
				timetext[31].text = ((int)Mathf.Floor(PlayerData.getThirtyTwoLevelTime()) + float.Parse((PlayerData.getThirtyTwoLevelTime() - (int)Mathf.Floor(PlayerData.getThirtyTwoLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getThirtyThreeLevelTime() > 0.0f)
		{
				timetext[32].text = ((int)Mathf.Floor(PlayerData.getThirtyThreeLevelTime()) + float.Parse((PlayerData.getThirtyThreeLevelTime() - (int)Mathf.Floor(PlayerData.getThirtyThreeLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getThirtyFourLevelTime() > 0.0f)
		{
				timetext[33].text = ((int)Mathf.Floor(PlayerData.getThirtyFourLevelTime()) + float.Parse((PlayerData.getThirtyFourLevelTime() - (int)Mathf.Floor(PlayerData.getThirtyFourLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getThirtyFiveLevelTime() > 0.0f)
		{
				timetext[34].text = ((int)Mathf.Floor(PlayerData.getThirtyFiveLevelTime()) + float.Parse((PlayerData.getThirtyFiveLevelTime() - (int)Mathf.Floor(PlayerData.getThirtyFiveLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getThirtySixLevelTime() > 0.0f)
		{
				timetext[35].text = ((int)Mathf.Floor(PlayerData.getThirtySixLevelTime()) + float.Parse((PlayerData.getThirtySixLevelTime() - (int)Mathf.Floor(PlayerData.getThirtySixLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getThirtySevenLevelTime() > 0.0f)
		{
				timetext[36].text = ((int)Mathf.Floor(PlayerData.getThirtySevenLevelTime()) + float.Parse((PlayerData.getThirtySevenLevelTime() - (int)Mathf.Floor(PlayerData.getThirtySevenLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getThirtyEightLevelTime() > 0.0f)
		{
				timetext[37].text = ((int)Mathf.Floor(PlayerData.getThirtyEightLevelTime()) + float.Parse((PlayerData.getThirtyEightLevelTime() - (int)Mathf.Floor(PlayerData.getThirtyEightLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getThirtyNineLevelTime() > 0.0f)
		{
				timetext[38].text = ((int)Mathf.Floor(PlayerData.getThirtyNineLevelTime()) + float.Parse((PlayerData.getThirtyNineLevelTime() - (int)Mathf.Floor(PlayerData.getThirtyNineLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getFourtyLevelTime() > 0.0f)
		{
				timetext[39].text = ((int)Mathf.Floor(PlayerData.getFourtyLevelTime()) + float.Parse((PlayerData.getFourtyLevelTime() - (int)Mathf.Floor(PlayerData.getFourtyLevelTime())).ToString("f2"))) + "";
		}

		// Levels 41 to 48 go into labels 40 to 47.
		if(PlayerData.getFourtyOneLevelTime() > 0.0f)
		{
				timetext[40].text = ((int)Mathf.Floor(PlayerData.getFourtyOneLevelTime()) + float.Parse((PlayerData.getFourtyOneLevelTime() - (int)Mathf.Floor(PlayerData.getFourtyOneLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getFourtyTwoLevelTime() > 0.0f)
		{
				timetext[41].text = ((int)Mathf.Floor(PlayerData.getFourtyTwoLevelTime()) + float.Parse((PlayerData.getFourtyTwoLevelTime() - (int)Mathf.Floor(PlayerData.getFourtyTwoLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getFourtyThreeLevelTime() > 0.0f)
		{
				timetext[42].text = ((int)Mathf.Floor(PlayerData.getFourtyThreeLevelTime()) + float.Parse((PlayerData.getFourtyThreeLevelTime() - (int)Mathf.Floor(PlayerData.getFourtyThreeLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getFourtyFourLevelTime() > 0.0f)
		{
				timetext[43].text = ((int)Mathf.Floor(PlayerData.getFourtyFourLevelTime()) + float.Parse((PlayerData.getFourtyFourLevelTime() - (int)Mathf.Floor(PlayerData.getFourtyFourLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getFourtyFiveLevelTime() > 0.0f)
		{
				timetext[44].text = ((int)Mathf.Floor(PlayerData.getFourtyFiveLevelTime()) + float.Parse((PlayerData.getFourtyFiveLevelTime() - (int)Mathf.Floor(PlayerData.getFourtyFiveLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getFourtySixLevelTime() > 0.0f)
		{
				timetext[45].text = ((int)Mathf.Floor(PlayerData.getFourtySixLevelTime()) + float.Parse((PlayerData.getFourtySixLevelTime() - (int)Mathf.Floor(PlayerData.getFourtySixLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getFourtySevenLevelTime() > 0.0f)
		{
				timetext[46].text = ((int)Mathf.Floor(PlayerData.getFourtySevenLevelTime()) + float.Parse((PlayerData.getFourtySevenLevelTime() - (int)Mathf.Floor(PlayerData.getFourtySevenLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getFourtyEightLevelTime() > 0.0f)
		{
				timetext[47].text = ((int)Mathf.Floor(PlayerData.getFourtyEightLevelTime()) + float.Parse((PlayerData.getFourtyEightLevelTime() - (int)Mathf.Floor(PlayerData.getFourtyEightLevelTime())).ToString("f2"))) + "";
		}

		// The last two, levels 49 and 50, go into labels 48 and 49, the highest indexes the list
		// must hold.
		if(PlayerData.getFourtyNineLevelTime() > 0.0f)
		{
				timetext[48].text = ((int)Mathf.Floor(PlayerData.getFourtyNineLevelTime()) + float.Parse((PlayerData.getFourtyNineLevelTime() - (int)Mathf.Floor(PlayerData.getFourtyNineLevelTime())).ToString("f2"))) + "";
		}
		if(PlayerData.getFiftyLevelTime() > 0.0f)
		{
				timetext[49].text = ((int)Mathf.Floor(PlayerData.getFiftyLevelTime()) + float.Parse((PlayerData.getFiftyLevelTime() - (int)Mathf.Floor(PlayerData.getFiftyLevelTime())).ToString("f2"))) + "";
		}
		
		}

	}
	/// <summary>
	/// Runs once, after Awake and the first OnEnable, so Level1 is already open when the branch
	/// below opens the rest. The order inside matters: textures are set first, then the progress
	/// value is copied, the labels are filled, and the menu flags are armed last.
	/// </summary>
	void Start()
	{
		// A stored value of 0 is handled as a first run. LevelManager's current level is set to
		// ONE, and 3 is stored as the new progress value.
		if(PlayerData.getLevel()==0)
		{
			LevelManager.current_level = GameManager.LEVEL.ONE;        
			// 3 fits the scale used in the loop below, where tile N opens at value N + 2, so it
			// opens nothing beyond the first tile, which OnEnable already handled.
			PlayerData.SetLevel(3);

		}
		else if(PlayerData.getLevel()!=0)
		{
			int levelCount = PlayerData.getLevel();
			

			// Each value i from 4 up opens tile i - 2; 52 opens Level50.
			for(int i = 4 ; i <= levelCount ; i++)
			{
				// Trace for a stored 6: i takes 4, 5 and 6 and opens tiles 2, 3 and 4. A value
				// above 52 opens all fifty tiles, and the extra iterations match no branch.
				if(i == 4)
				{
					// Setting the plain texture is the whole act of opening a tile; Update tests
					// for exactly this texture.
					Level2.transform.renderer.material.mainTexture = _level2;
				}
				else if(i == 5)
				{
					Level3.transform.renderer.material.mainTexture = _level3;
				}
				else if(i == 6)
				{
					Level4.transform.renderer.material.mainTexture = _level4;
				}
				else if(i == 7)
				{
					Level5.transform.renderer.material.mainTexture = _level5;
				}
				else if(i == 8)
				{
					Level6.transform.renderer.material.mainTexture = _level6;
				}
				else if(i == 9)
				{
					Level7.transform.renderer.material.mainTexture = _level7;
				}
				else if(i == 10)
				{
					Level8.transform.renderer.material.mainTexture = _level8;
				}
				else if(i == 11)
				{
					Level9.transform.renderer.material.mainTexture = _level9;
				}	
				else if(i == 12)
				{
					Level10.transform.renderer.material.mainTexture = _level10;
				}
				else if(i == 13)
				{
					Level11.transform.renderer.material.mainTexture = _level11;
				}
				else if(i == 14)
				{
					Level12.transform.renderer.material.mainTexture = _level12;
				}
				else if(i == 15)
				{
					Level13.transform.renderer.material.mainTexture = _level13;
				}
				else if(i == 16)
				{
					Level14.transform.renderer.material.mainTexture = _level14;
				}
				else if(i == 17)
				{
					Level15.transform.renderer.material.mainTexture = _level15;
				}
				else if(i == 18)
				{
					Level16.transform.renderer.material.mainTexture = _level16;
				}
				else if(i == 19)
				{
					Level17.transform.renderer.material.mainTexture = _level17;
				}
				else if(i == 20)
				{
					Level18.transform.renderer.material.mainTexture = _level18;
				}
				else if(i == 21)
				{
					Level19.transform.renderer.material.mainTexture = _level19;
				}
				else if(i == 22)
				{
					Level20.transform.renderer.material.mainTexture = _level20;
				}
				else if(i == 23)
				{
					Level21.transform.renderer.material.mainTexture = _level21;
				}
				else if(i == 24)
				{
					Level22.transform.renderer.material.mainTexture = _level22;
				}
				else if(i == 25)
				{
					Level23.transform.renderer.material.mainTexture = _level23;
				}
				else if(i == 26)
				{
					Level24.transform.renderer.material.mainTexture = _level24;
				}	
				else if(i == 27)
				{
					Level25.transform.renderer.material.mainTexture = _level25;
				}
				else if(i == 28)
				{
					Level26.transform.renderer.material.mainTexture = _level26;
				}
				else if(i == 29)
				{
					Level27.transform.renderer.material.mainTexture = _level27;
				}
				else if(i == 30)
				{
					Level28.transform.renderer.material.mainTexture = _level28;
				}
				else if(i == 31)
				{
					Level29.transform.renderer.material.mainTexture = _level29;
				}
				else if(i == 32)
				{
					Level30.transform.renderer.material.mainTexture = _level30;
				}
				else if(i == 33)
				{
					Level31.transform.renderer.material.mainTexture = _level31;
				}
				else if(i == 34)
				{
					Level32.transform.renderer.material.mainTexture = _level32;
				}
				else if(i == 35)
				{
					Level33.transform.renderer.material.mainTexture = _level33;
				}
				else if(i == 36)
				{
					Level34.transform.renderer.material.mainTexture = _level34;
				}
				else if(i == 37)
				{
					Level35.transform.renderer.material.mainTexture = _level35;
				}
				else if(i == 38)
				{
					Level36.transform.renderer.material.mainTexture = _level36;
				}
				else if(i == 39)
				{
					Level37.transform.renderer.material.mainTexture = _level37;
				}
				else if(i == 40)
				{
					Level38.transform.renderer.material.mainTexture = _level38;
				}
				else if(i == 41)
				{
					Level39.transform.renderer.material.mainTexture = _level39;
				}
				else if(i == 42)
				{
					Level40.transform.renderer.material.mainTexture = _level40;
				}
				else if(i == 43)
				{
					Level41.transform.renderer.material.mainTexture = _level41;
				}
				else if(i == 44)
				{
					Level42.transform.renderer.material.mainTexture = _level42;
				}
				else if(i == 45)
				{
					Level43.transform.renderer.material.mainTexture = _level43;
				}	
				else if(i == 46)
				{
					Level44.transform.renderer.material.mainTexture = _level44;
				}
				else if(i == 47)
				{
					Level45.transform.renderer.material.mainTexture = _level45;
				}
				else if(i == 48)
				{
					Level46.transform.renderer.material.mainTexture = _level46;
				}
				else if(i == 49)
				{
					Level47.transform.renderer.material.mainTexture = _level47;
				}
				else if(i == 50)
				{
					Level48.transform.renderer.material.mainTexture = _level48;
				}
				else if(i == 51)
				{
					Level49.transform.renderer.material.mainTexture = _level49;
				}
				else if(i == 52)
				{
					// Stored value 52 is the highest one that changes anything here.
					Level50.transform.renderer.material.mainTexture = _level50;
				}
				
			}
			
		}
	
		// Read after the first-run branch, so on a first run it takes whatever PlayerData returns
		// after SetLevel(3).
		levelopened = PlayerData.getLevel();
		// Called after the texture loop, though it only touches the label list and not the tiles.
		TimeShowTextOperation();
		// Until this runs, is_next and is_back keep their serialized values, false by default, and
		// menu taps are ignored.
		InitiateValue();
	}

	/// <summary>
	/// Shifts Mathf.PingPong so the result bounces between min and max instead of between 0 and
	/// their difference. Example: min 2, max 5, timeValue 4: PingPong(4, 3) is 2 (4 rises to 3,
	/// then falls back by 1), and adding 2 gives 4. If max equals min, the result is min.
	/// </summary>
	public float PingPong(float timeValue, float min, float max) {
		return Mathf.PingPong(timeValue, max - min) + min;
		
	}

	/// <summary>
	/// Puts the plain texture back on every open tile, using the same stored-value-minus-two
	/// mapping as Start but starting at 3 so the first tile is included. Update calls it just
	/// before applying a glow, so the tile pressed now is the only one left glowing. A tile glowing
	/// from an earlier press becomes clickable again.
	/// </summary>
	void UpdateLevelTexture()
	{
		// A stored value below 3 resets nothing, and only isNextBlink is set.
		if(PlayerData.getLevel()>=3)
		{
			int levelCount = PlayerData.getLevel();
			// Logs the stored value each time a tile press is accepted.
			Debug.Log("COUNT " + levelCount);

			// Trace for a stored 5: i takes 3, 4 and 5 and resets tiles 1, 2 and 3.
			for(int i = 3 ; i <= levelCount ; i++)
			{
				if(i == 3)
				{
					// The first twenty tiles use renderer directly and the rest go through
					// transform.renderer; both reach the Renderer on the same GameObject.
					Level1.renderer.material.mainTexture = _level1;
				}
				else if(i == 4)
				{
					Level2.renderer.material.mainTexture = _level2;
				}
				else if(i == 5)
				{
					Level3.renderer.material.mainTexture = _level3;
				}
				else if(i == 6)
				{
					Level4.renderer.material.mainTexture = _level4;
				}
				else if(i == 7)
				{
					Level5.renderer.material.mainTexture = _level5;
				}
				else if(i == 8)
				{
					Level6.renderer.material.mainTexture = _level6;
				}
				else if(i == 9)
				{
					Level7.renderer.material.mainTexture = _level7;
				}
				else if(i == 10)
				{
					Level8.renderer.material.mainTexture = _level8;
				}
				else if(i == 11)
				{
					Level9.renderer.material.mainTexture = _level9;
				}	
				else if(i == 12)
				{
					Level10.renderer.material.mainTexture = _level10;
				}
				else if(i == 13)
				{
					Level11.renderer.material.mainTexture = _level11;
				}
				else if(i == 14)
				{
					Level12.renderer.material.mainTexture = _level12;
				}
				else if(i == 15)
				{
					Level13.renderer.material.mainTexture = _level13;
				}
				else if(i == 16)
				{
					Level14.renderer.material.mainTexture = _level14;
				}
				else if(i == 17)
				{
					Level15.renderer.material.mainTexture = _level15;
				}
				else if(i == 18)
				{
					Level16.renderer.material.mainTexture = _level16;
				}
				else if(i == 19)
				{
					Level17.renderer.material.mainTexture = _level17;
				}
				else if(i == 20)
				{
					Level18.renderer.material.mainTexture = _level18;
				}
				else if(i == 21)
				{
					Level19.renderer.material.mainTexture = _level19;
				}
				else if(i == 22)
				{
					Level20.renderer.material.mainTexture = _level20;
				}
				else if(i == 23)
				{
					// From here on the object is reached through its Transform, with the same i -
					// 2 mapping: 23 resets tile 21.
					Level21.transform.renderer.material.mainTexture = _level21;
				}
				else if(i == 24)
				{
					Level22.transform.renderer.material.mainTexture = _level22;
				}
				else if(i == 25)
				{
					Level23.transform.renderer.material.mainTexture = _level23;
				}
				else if(i == 26)
				{
					Level24.transform.renderer.material.mainTexture = _level24;
				}	
				else if(i == 27)
				{
					Level25.transform.renderer.material.mainTexture = _level25;
				}
				else if(i == 28)
				{
					Level26.transform.renderer.material.mainTexture = _level26;
				}
				else if(i == 29)
				{
					Level27.transform.renderer.material.mainTexture = _level27;
				}
				else if(i == 30)
				{
					Level28.transform.renderer.material.mainTexture = _level28;
				}
				else if(i == 31)
				{
					Level29.transform.renderer.material.mainTexture = _level29;
				}
				else if(i == 32)
				{
					Level30.transform.renderer.material.mainTexture = _level30;
				}
				else if(i == 33)
				{
					Level31.transform.renderer.material.mainTexture = _level31;
				}
				else if(i == 34)
				{
					Level32.transform.renderer.material.mainTexture = _level32;
				}
				else if(i == 35)
				{
					Level33.transform.renderer.material.mainTexture = _level33;
				}
				else if(i == 36)
				{
					Level34.transform.renderer.material.mainTexture = _level34;
				}
				else if(i == 37)
				{
					Level35.transform.renderer.material.mainTexture = _level35;
				}
				else if(i == 38)
				{
					Level36.transform.renderer.material.mainTexture = _level36;
				}
				else if(i == 39)
				{
					Level37.transform.renderer.material.mainTexture = _level37;
				}
				else if(i == 40)
				{
					Level38.transform.renderer.material.mainTexture = _level38;
				}
				else if(i == 41)
				{
					Level39.transform.renderer.material.mainTexture = _level39;
				}
				else if(i == 42)
				{
					Level40.transform.renderer.material.mainTexture = _level40;
				}
				else if(i == 43)
				{
					Level41.transform.renderer.material.mainTexture = _level41;
				}
				else if(i == 44)
				{
					Level42.transform.renderer.material.mainTexture = _level42;
				}
				else if(i == 45)
				{
					Level43.transform.renderer.material.mainTexture = _level43;
				}	
				else if(i == 46)
				{
					Level44.transform.renderer.material.mainTexture = _level44;
				}
				else if(i == 47)
				{
					Level45.transform.renderer.material.mainTexture = _level45;
				}
				else if(i == 48)
				{
					Level46.transform.renderer.material.mainTexture = _level46;
				}
				else if(i == 49)
				{
					Level47.transform.renderer.material.mainTexture = _level47;
				}
				else if(i == 50)
				{
					Level48.transform.renderer.material.mainTexture = _level48;
				}
				else if(i == 51)
				{
					Level49.transform.renderer.material.mainTexture = _level49;
				}
				else if(i == 52)
				{
					Level50.transform.renderer.material.mainTexture = _level50;
				}

			}
			
		}
		
		
		// Set after the reset, whatever the stored value was.
		isNextBlink = true;
	}

	/// <summary>
	/// Runs every frame and handles two separate inputs in order: the tile press through a physics
	/// raycast, then the menu button through a screen-space hit test.
	/// </summary>
	void Update()
	{
		// GetMouseButtonDown is true only on the frame the button goes down, so holding it does
		// not repeat a selection.
		if (Input.GetMouseButtonDown (0))
		{
			// Casts from the main camera through the mouse position; a tile button needs a
			// collider to be hit.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// A press that hits no collider falls through to the menu check only.
			if (Physics.Raycast(ray, out hit))
			{
				// Logs the hit object's name for every press that lands on a collider.
				Debug.Log("hit name : " + hit.transform.gameObject.name);

				// The hit object is matched by name, while the texture is read from the separate
				// Level1 field. The texture test lets the press through only while the tile is
				// open and not already glowing.
				if(hit.transform.gameObject.name == "Level1Button" && Level1.renderer.material.mainTexture == _level1)
				{
					
					// The sound plays only while the shared sound flag is on.
					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					
					// The reset must come before the glow line. Run after it, it would put the
					// plain texture back on this tile and undo the glow.
					UpdateLevelTexture();

					// The glow also makes this tile fail the check above, so repeat presses on it
					// during the delay are ignored.
					Level1.renderer.material.mainTexture = _level1_glow;
					
						// Level 1 reads seconds[0], stored on Manager rather than on this object.
						Manager.targetseconds = seconds[0];

					
					// The half-second delay lets the sound and glow show before the preloader
					// scene is added.
					StartCoroutine(LoadGamePlay(0.5f));
				}

				// Same sequence for level 2, with seconds[1].
				if(hit.transform.gameObject.name == "Level2Button" && Level2.renderer.material.mainTexture == _level2)
				{
					
					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level2.renderer.material.mainTexture = _level2_glow;
					
						Manager.targetseconds = seconds[1];

					
					// Level 1 alone goes through LoadGamePlay; level 2 and later use LoadLevelN,
					// which writes Level_N.
					StartCoroutine(LoadLevel2(0.5f));
				}

				if(hit.transform.gameObject.name == "Level3Button" && Level3.renderer.material.mainTexture == _level3)
				{
						// From level 3 on, the target seconds are written before the sound and the
						// reset, but nothing in between reads them, so the result is the same as
						// in the first two branches.
						Manager.targetseconds = seconds[2];
	
					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level3.renderer.material.mainTexture = _level3_glow;

					StartCoroutine(LoadLevel3(0.5f));
				}

				
				if(hit.transform.gameObject.name == "Level4Button" && Level4.renderer.material.mainTexture == _level4)
				{
						// Level 4 reads seconds[3].
						Manager.targetseconds = seconds[3];

					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level4.renderer.material.mainTexture = _level4_glow;
					
					StartCoroutine(LoadLevel4(0.5f));
				}

				
				if(hit.transform.gameObject.name == "Level5Button" && Level5.renderer.material.mainTexture == _level5)
				{
						// Level 5 reads seconds[4].
						Manager.targetseconds = seconds[4];

					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level5.renderer.material.mainTexture = _level5_glow;
					
					StartCoroutine(LoadLevel5(0.5f));
				}

				
				if(hit.transform.gameObject.name == "Level6Button" && Level6.renderer.material.mainTexture == _level6)
				{
						Manager.targetseconds = seconds[5];

					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level6.renderer.material.mainTexture = _level6_glow;
					
					StartCoroutine(LoadLevel6(0.5f));
				}

				
				if(hit.transform.gameObject.name == "Level7Button" && Level7.renderer.material.mainTexture == _level7)
				{
						// Level 7 reads seconds[6] and loads through LoadLevel7.
						Manager.targetseconds = seconds[6];

					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level7.renderer.material.mainTexture = _level7_glow;
					
					StartCoroutine(LoadLevel7(0.5f));
				}
				
				if(hit.transform.gameObject.name == "Level8Button" && Level8.renderer.material.mainTexture == _level8)
				{
						Manager.targetseconds = seconds[7];

					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level8.renderer.material.mainTexture = _level8_glow;
					
					StartCoroutine(LoadLevel8(0.5f));
				}

				
				if(hit.transform.gameObject.name == "Level9Button" && Level9.renderer.material.mainTexture == _level9)
				{
						Manager.targetseconds = seconds[8];
					
					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level9.renderer.material.mainTexture = _level9_glow;
					
					StartCoroutine(LoadLevel9(0.5f));
				}

				
				// Level 10 reads seconds[9]; its tile opens at stored value 12.
				if(hit.transform.gameObject.name == "Level10Button" && Level10.renderer.material.mainTexture == _level10)
				{
						Manager.targetseconds = seconds[9];

					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level10.renderer.material.mainTexture = _level10_glow;
					
					StartCoroutine(LoadLevel10(0.5f));
				}

				
				if(hit.transform.gameObject.name == "Level11Button" && Level11.renderer.material.mainTexture == _level11)
				{
						Manager.targetseconds = seconds[10];

					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level11.renderer.material.mainTexture = _level11_glow;
					
					StartCoroutine(LoadLevel11(0.5f));
				}

				
				if(hit.transform.gameObject.name == "Level12Button" && Level12.renderer.material.mainTexture == _level12)
				{
						Manager.targetseconds = seconds[11];

					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level12.renderer.material.mainTexture = _level12_glow;
					
					StartCoroutine(LoadLevel12(0.5f));
				}

				
				if(hit.transform.gameObject.name == "Level13Button" && Level13.renderer.material.mainTexture == _level13)
				{
						// Level 13 reads seconds[12]; its tile opens at stored value 15.
						Manager.targetseconds = seconds[12];

					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level13.renderer.material.mainTexture = _level13_glow;
					
					StartCoroutine(LoadLevel13(0.5f));
				}

				
				if(hit.transform.gameObject.name == "Level14Button" && Level14.renderer.material.mainTexture == _level14)
				{
						Manager.targetseconds = seconds[13];

					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();


					// Glow goes on only after the reset, as in every branch here.
					Level14.renderer.material.mainTexture = _level14_glow;
					
					StartCoroutine(LoadLevel14(0.5f));
				}

				
				if(hit.transform.gameObject.name == "Level15Button" && Level15.renderer.material.mainTexture == _level15)
				{
						Manager.targetseconds = seconds[14];

					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level15.renderer.material.mainTexture = _level15_glow;
					
					StartCoroutine(LoadLevel15(0.5f));
				}

				
				if(hit.transform.gameObject.name == "Level16Button" && Level16.renderer.material.mainTexture == _level16)
				{
						Manager.targetseconds = seconds[15];

					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level16.renderer.material.mainTexture = _level16_glow;
					
					StartCoroutine(LoadLevel16(0.5f));
				}

			
				// Level 17 reads seconds[16]; its tile opens at stored value 19.
				if(hit.transform.gameObject.name == "Level17Button" && Level17.renderer.material.mainTexture == _level17)
				{
						Manager.targetseconds = seconds[16];

					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level17.renderer.material.mainTexture = _level17_glow;
					
					StartCoroutine(LoadLevel17(0.5f));
				}

				
				if(hit.transform.gameObject.name == "Level18Button" && Level18.renderer.material.mainTexture == _level18)
				{
						Manager.targetseconds = seconds[17];
					
					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level18.renderer.material.mainTexture = _level18_glow;
					
					StartCoroutine(LoadLevel18(0.5f));
				}

				
				if(hit.transform.gameObject.name == "Level19Button" && Level19.renderer.material.mainTexture == _level19)
				{
						Manager.targetseconds = seconds[18];

					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level19.renderer.material.mainTexture = _level19_glow;
					
					StartCoroutine(LoadLevel19(0.5f));
				}

				
				// Level 20 reads seconds[19]; its tile opens at stored value 22.
				if(hit.transform.gameObject.name == "Level20Button" && Level20.renderer.material.mainTexture == _level20)
				{
						Manager.targetseconds = seconds[19];
					
					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level20.renderer.material.mainTexture = _level20_glow;
					
					StartCoroutine(LoadLevel20(0.5f));
				}

				
				// Level21 is the highest tile this method reacts to; it reads seconds[20] and
				// opens at stored value 23.
				if(hit.transform.gameObject.name == "Level21Button" && Level21.renderer.material.mainTexture == _level21)
				{
						Manager.targetseconds = seconds[20];

					if(sound == true)
					{
						audiosource.PlayOneShot (buttonclip);
					}
					UpdateLevelTexture();

					Level21.renderer.material.mainTexture = _level21_glow;
					
					StartCoroutine(LoadLevel21(0.5f));
				}
			}
		}


		// GUITexture.HitTest takes screen pixels, which Input.mousePosition supplies.
		if(Input.GetMouseButtonDown(0) && menuButton.HitTest(Input.mousePosition))
		{
			// Either flag being true admits the tap; both are cleared below in the same frame.
			if(is_next == true || is_back == true)
			{
				// Cleared here, after UpdateLevelTexture may have set it on an earlier tile press.
				isNextBlink = false;
				// The pressed texture is shown and nothing in this class swaps it back.
				menuButton.texture = menudown;
				if(sound == true)
				{
					audiosource.PlayOneShot (buttonclip);
				}

				// The scene load waits half a second, but the swipe component is disabled and the
				// flags cleared right now in this frame.
				StartCoroutine(PreviousScene(0.5f));

				// GameObject.Find returns null when no active object has this name, and
				// GetComponent returns null when the Swipe component is absent; either way the
				// enabled assignment throws.
				GameObject.Find("SwipeTest").GetComponent<Swipe>().enabled = false;

				is_swipe_on = false;
				// Clearing both flags makes later taps fail the check above until InitiateValue
				// runs again.
				is_back = false;
				is_next = false;
			}
		}

	}
	/// <summary>
	/// Arms the menu tap and the swipe flag. Start calls it once, after the labels are filled.
	/// </summary>
	public void InitiateValue()
	{
	
		is_next = true;
		is_back = true;
		is_swipe_on = true;
	}

	/// <summary>
	/// Writes 0 into Preloader.level_int and adds the scene named "Preloader" by name. The tile
	/// coroutines instead load by the index in Preloader.preloader_int.
	/// </summary>
	IEnumerator PreviousScene(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = 0;
		// Additive loading keeps this selection screen's objects alive alongside the added scene.
		Application.LoadLevelAdditive("Preloader");
	}


	/// <summary>
	/// Adds the scene at index Preloader.preloader_int without touching level_int, so that field
	/// keeps the last value written to it.
	/// </summary>
	IEnumerator NextLevelLoad(float time)
	{
		yield return new WaitForSeconds(time);
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}


	#region  Loading Levels according button clicks

	/// <summary>
	/// Level 1's loader. After the delay, Level_1 is written into Preloader.level_int, and only
	/// then is the scene at index preloader_int added.
	/// </summary>
	IEnumerator LoadGamePlay(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_1;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}

	/// <summary>
	/// Same pattern with Back_Screen as the level value.
	/// </summary>
	IEnumerator BackLevel(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Back_Screen;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}

	/// <summary>
	/// Level 2's loader; writes Level_2 before adding the preloader scene by index.
	/// </summary>
	IEnumerator LoadLevel2(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_2;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}

	/// <summary>
	/// Level 3's loader; same order of steps as LoadLevel2.
	/// </summary>
	IEnumerator LoadLevel3(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_3;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}

	IEnumerator LoadLevel4(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_4;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel5(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_5;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel6(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_6;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel7(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_7;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel8(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_8;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel9(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_9;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	/// <summary>
	/// Level 10's loader; the time argument is 0.5 when started from Update.
	/// </summary>
	IEnumerator LoadLevel10(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_10;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel11(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_11;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel12(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_12;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel13(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_13;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel14(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_14;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel15(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_15;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel16(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_16;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel17(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_17;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel18(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_18;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel19(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_19;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel20(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_20;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	/// <summary>
	/// Level 21's loader, the highest one started from Update.
	/// </summary>
	IEnumerator LoadLevel21(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_21;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel22(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_22;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel23(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_23;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel24(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_24;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel25(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_25;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel26(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_26;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel27(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_27;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel28(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_28;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel29(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_29;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel30(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_30;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel31(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_31;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel32(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_32;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel33(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_33;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel34(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_34;
	}
	
	/// <summary>
	/// Writes Level_35 after the delay, then adds the preloader scene by index.
	/// </summary>
	IEnumerator LoadLevel35(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_35;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel36(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_36;
	}
	
	IEnumerator LoadLevel37(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_37;
	}
	
	IEnumerator LoadLevel38(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_38;
	}
	
	IEnumerator LoadLevel39(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_39;
	}
	
	IEnumerator LoadLevel40(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_40;
	}
	
	IEnumerator LoadLevel41(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_41;
	}
	
	IEnumerator LoadLevel42(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_42;
	}
	
	IEnumerator LoadLevel43(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_43;
	}
	
	IEnumerator LoadLevel44(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_44;
	}
	
	/// <summary>
	/// Writes Level_45 after the delay, then adds the preloader scene by index.
	/// </summary>
	IEnumerator LoadLevel45(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_45;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	
	IEnumerator LoadLevel46(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_46;
	}
	
	IEnumerator LoadLevel47(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_47;
	}
	
	IEnumerator LoadLevel48(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_48;
	}
	
	IEnumerator LoadLevel49(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_49;
	}
	
	IEnumerator LoadLevel50(float time)
	{
		yield return new WaitForSeconds(time);
		Preloader.level_int = Level_50;
	}
		
	/// <summary>
	/// Uses LoadLevel rather than LoadLevelAdditive, so the preloader scene replaces the current
	/// one. Objects not marked to survive loads, this one included, are destroyed.
	/// </summary>
	IEnumerator GamePlay(float time)
	{
		yield return new WaitForSeconds(time);
		// Unlike the tile loaders, nothing is written into Preloader.level_int first, so it keeps
		// whatever value it had.
		Application.LoadLevel(Preloader.preloader_int);
	}

#endregion

}
