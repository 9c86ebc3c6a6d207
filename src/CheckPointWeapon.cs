using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Holds one checkpoint's enemies; hides them until this checkpoint is active and moves to the next
/// checkpoint once all are destroyed.
/// </summary>
public class CheckPointWeapon : MonoBehaviour {

	public List<Transform> weapons;
	void Start () {
		// Every checkpoint sets this, so the level starts at the first checkpoint.
		GameManager.current_checkpoint = 0;
		
		HideWeapons();
		
		if(this.GetComponent<ArrowPanelAnimation>() != null){
			this.GetComponent<ArrowPanelAnimation>().enabled = false;
		}
	}
	
	void Update () {
		if(!TouchControl.is_pause){
			UpdateProcess();
		}
	}
	
	private void UpdateProcess(){
		// Any exception in a frame is only logged, and that frame's work stops there.
		try{
			if(this.gameObject.activeSelf){
				for(int i = 0 ; i < weapons.Count ; ++i){
					// Destroyed enemies compare equal to null and are dropped from the list;
					// removing shifts the next entry into this index, so the index steps back to
					// check it too.
					if(weapons[i] == null) {
						weapons.Remove(weapons[i]);
						--i;
					}
					
					// The count is checked inside the loop, so an empty list at start never
					// advances the checkpoint.
					if(weapons.Count == 0 && this.gameObject.activeSelf){
						GameManager.current_checkpoint++;
						this.gameObject.SetActive(false);
					}
				}
				
				ShowWeapons();
			}else{
				HideWeapons();
			}
		}catch(Exception e){
			Debug.Log(e.Message);
		}
	}

	private void ShowWeapons(){
		for(int i = 0 ; i < weapons.Count ; ++i) { 
			if(weapons[i].gameObject.activeSelf == false){
				if(weapons[i].gameObject != null){
					weapons[i].gameObject.SetActive(true);
				}
			}
		}
	}
	
	private void HideWeapons(){
		for(int i = 0 ; i < weapons.Count ; ++i) { 
			if(weapons[i].gameObject.activeSelf == true){
				if(weapons[i].gameObject != null){
					weapons[i].gameObject.SetActive(false);
				}
			}
		}
	}
}
