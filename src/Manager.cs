/*
 * Runs one level. Awake spawns a random player prefab at each spawn point and collects the objects
 * tagged "Safe", whose count seeds safecount. Each Update refreshes the HUD and checks for a win
 * (safecount reaching zero), a loss (GamePlayManager.is_gameover), a time-out and the arrows left.
 * A coroutine drives ClockSystem every frame to build total_time. The static fields are shared
 * with other scripts, and is_save and is_loose make sure each result scene is loaded once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Manager : MonoBehaviour {

	public List<Transform> spawnlist;
	public List<Transform> playerlist;
	public static int player_safe_count;
	public List<Transform> savelist;
	public int MAXARROWS;
	public static int current_arrow;
	public TextMesh ropebendtext;
	public static int safecount;
	public TextMesh arrow_show;
	public static bool no_arrow;
	public Transform noarrowtext;
	public static int targetseconds;
	public static float lifebarscalex;
	public static float lifebarscaley;
	public float scalex=0.9082644f;
	public float scaley=0.9179599f;
	public static AudioSource arrow_hit_source;
	public static AudioClip arrow_hit_clip;
	public static bool is_hit;
	public static bool is_arrow_exist;
	public bool is_save;
	public int winscreen;
	public int loosescreen;
	public bool is_loose;

	public int minutes;
	public int seconds;
	public float milliseconds;
	int milliint;
	public float total_time;
	/// <summary>
	/// The list is created before FindSameTagObjects adds to it, and static counters are reset here
	/// because static fields keep their values across scene loads.
	/// </summary>
	void Awake(){
		Spawn();
		savelist=new List<Transform>();
		FindSameTagObjects();
		current_arrow=0;
		no_arrow=false;
		lifebarscalex=scalex;
		lifebarscaley=scaley;
	}
	// Use this for initialization
	void Start () {
		safecount=0;
		is_save=true;
		is_loose=true;
		// With no "Safe" objects the count is zero, so the first Update counts as a win.
		safecount=savelist.Count;
		winscreen=23;
		loosescreen=24;
		GamePlayManager.is_gameover=false;
		noarrowtext.gameObject.SetActive(false);
		StartCoroutine(WaitAndTimeOperation());
		Application.targetFrameRate = 150;
		arrow_hit_source=Camera.main.gameObject.AddComponent<AudioSource>();
		arrow_hit_source.clip=arrow_hit_clip;
		is_arrow_exist=false;
	}
	void Spawn(){
		foreach(Transform spawner in spawnlist){
			// The integer Range excludes its upper bound, so any prefab index from 0 to Count-1
			// can be chosen; playerlist must be nonempty.
			Transform userspawn=playerlist[UnityEngine.Random.Range(0,playerlist.Count)];
			Instantiate(userspawn,spawner.position,spawner.rotation);
		}
	} 
	void FindSameTagObjects(){
		GameObject[] saves = GameObject.FindGameObjectsWithTag("Safe");
		foreach( GameObject save in saves){
			savelist.Add(save.transform);
		}
	}
	// Update is called once per frame
	void Update () {
		ropebendtext.text=safecount.ToString();
		GameOverOperation();
		LooseOperation();
		TimeOutOperation();
		ArrowOperation();
	}
	void GetComponent(){

	}
	void TimeOutOperation(){
		// Elapsed whole seconds beyond targetseconds set the game-over flag, which LooseOperation
		// acts on during the next Update.
		if(minutes*60+seconds>targetseconds &&!GamePlayManager.is_gameover){
			GamePlayManager.is_gameover=!GamePlayManager.is_gameover;
		}
	}
	void GameOverOperation(){
		if(safecount==0&&!GamePlayManager.is_gameover&&is_save){
			LevelManager.current_level=PlayerData.getLevelMode(Application.loadedLevel);
			PlayerData.SaveOperation(PlayerData.getLevelMode(Preloader.level_int),total_time);
			// Progress moves on only when the scene just played is the stored level.
			if(PlayerData.getLevel()==Application.loadedLevel){
				PlayerData.SetLevel(PlayerData.getCurrentLevel(PlayerData.getCurrentNextLevel(LevelManager.current_level)));
			}
			StartCoroutine(WaitAndLoadWinScreen());
			is_save=!is_save;
		}
	}
	void LooseOperation(){
		if(is_loose &&GamePlayManager.is_gameover){
			StartCoroutine(WaitAndLoadLooseScreen());
			is_loose=!is_loose;
		}
	}
	IEnumerator WaitAndLoadWinScreen(){
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("LevelComplete");
	}
	IEnumerator WaitAndLoadLooseScreen(){
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("LevelFailed");
	}
	void ArrowOperation(){
		// Remaining arrows are MAXARROWS minus current_arrow; at zero, the no-arrow text is shown
		// and no_arrow is raised.
		if(MAXARROWS-current_arrow!=0)
			no_arrow=false;
		if(MAXARROWS-current_arrow==0){
			noarrowtext.gameObject.SetActive(true);
			no_arrow=true;
		}
		arrow_show.text=(MAXARROWS-current_arrow).ToString();
	}

	public void ClockSystem() {
		// milliseconds counts hundredths of a second: reaching 99 adds a second and resets it to 0
		// before this frame's time is added, and 59 seconds roll over into a minute.
		if(milliseconds>=99){
			if (seconds>=59){
				minutes++;
				seconds=0;
			}
			else if(seconds>=0){
				seconds++;
			}
			milliseconds=0;
		}
		// Called every frame, it adds the frame's elapsed time scaled to hundredths, so the count
		// follows actual time.
		milliseconds+=Time.deltaTime*100;
		milliint=(int)Mathf.Ceil(milliseconds);
		// For example, seconds 5 and milliseconds 42.7 give 5.427, so dessecond is 5 and desmilli
		// is 0.43; with minutes at 1, total_time is 65.43.
		int dessecond=(int)Mathf.Floor(seconds+milliseconds/100);
		float desmilli=float.Parse((seconds+milliseconds/100-dessecond).ToString("f2"));
		total_time=minutes*60+dessecond+desmilli;
	}
	IEnumerator WaitAndTimeOperation(){
		yield return new WaitForSeconds(0.1f);
		while(true){
			ClockSystem();
			yield return null;
		}
	}
}
