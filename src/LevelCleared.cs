/*
 * Detects a completed parking. Each frame it measures the distance from the object tagged Center
 * to four slot markers. Once all four are under 10 units, it freezes the rigidbody of the tank's
 * parent and flags the level cleared. It then advances the stored level in PlayerData when that
 * stored level matches the loaded scene, and loads the LevelWin scene half a second later.
 */
using UnityEngine;
using System.Collections;

public class LevelCleared : MonoBehaviour {
	public float parking_distance;
	public Transform frslot;
	public Transform flslot;
	public Transform rlslot;
	public Transform rrslot;
	
	public bool is_fr;
	public bool is_fl;
	public bool is_rr;
	public bool is_rl;
	
	public float distance_fl;
	public float distance_fr;
	public float distance_rl;
	public float distance_rr;
	
	public Transform tank;
	
	public bool is_parked;
	
	void Start () {
		tank = GameObject.FindGameObjectWithTag("Center").transform;
		GameManager.is_level_cleared = false;
		GameManager.is_level_failed = false;
	}

	void Update () {
		// The is_parked flag makes the clear sequence run only once, while the started coroutine
		// carries on to load the scene.
		if(is_parked == false){
			if(!TouchControl.is_pause){
				DistanceCalculation();
				CheckDistance();
				if(is_fl && is_fr && is_rl && is_rr){
					tank.parent.rigidbody.isKinematic = true;
					GameManager.is_level_cleared = true;
					StartCoroutine(WaitAndLoadLevelCleared());
					
					LevelManager.current_level = PlayerData.getLevelMode(Application.loadedLevel);
					
					// Saved progress moves only when the stored level equals the index of the
					// loaded scene.
					if(PlayerData.getLevel() == Application.loadedLevel){
						PlayerData.SetLevel(PlayerData.getCurrentLevel(PlayerData.getCurrentNextLevel(LevelManager.current_level)));
					}
					
					is_parked = !is_parked;
				}
			}
		}
	}

	IEnumerator WaitAndLoadLevelCleared(){
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("LevelWin");
	}
	
	void DistanceCalculation(){
		// A missing slot keeps its previous distance, which starts at 0 and so counts as inside.
		if(flslot != null)
			distance_fl = Vector3.Distance(flslot.position, tank.position);
		
		if(frslot != null)
			distance_fr = Vector3.Distance(frslot.position, tank.position);
		
		if(rlslot != null)
			distance_rl = Vector3.Distance(rlslot.position, tank.position);
		
		if(rrslot != null)
			distance_rr = Vector3.Distance(rrslot.position, tank.position);
	}

	void CheckDistance(){
		// A distance of exactly 10 leaves its flag unchanged, because neither strict comparison
		// holds.
		if(distance_fl < 10 && !is_fl)
			is_fl = !is_fl;
		
		if(distance_fl > 10 && is_fl)
			is_fl = !is_fl;
		
		if(distance_fr < 10 && !is_fr )
			is_fr = !is_fr;
		
		if(distance_fr > 10 && is_fr)
			is_fr = !is_fr;
		
		if(distance_rl < 10 && !is_rl )
			is_rl = !is_rl;
		
		if(distance_rl > 10 && is_rl)
			is_rl = !is_rl;
		
		if(distance_rr < 10 && !is_rr )
			is_rr = !is_rr;
		
		if(distance_rr > 10 && is_rr)
			is_rr = !is_rr;
	}
}
