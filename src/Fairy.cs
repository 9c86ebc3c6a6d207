/*
 * Plays a short-lived sprite effect. After one second it moves up 0.2 units per frame, fades out
 * and steps through a texture sequence every 0.1 seconds. It destroys itself after deathtime
 * seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Fairy : MonoBehaviour {
	public float deathtime;
	public List<Texture>  textureseries;
	public int fairy_index;
	public float a;
	public bool is_move;
	
	void Start () {
		StartCoroutine(WaitAndDeath());
		StartCoroutine(WaitAndUpdate());
		a = 1;
	}

	void Update () {
		if(is_move){
			// Alpha drops by 2 per second, so it reaches zero about half a second after movement
			// starts and keeps falling below zero.
			a-=2f * Time.deltaTime;
			this.transform.localPosition = new Vector3(this.transform.localPosition.x,this.transform.localPosition.y + 0.2f,this.transform.localPosition.z);
			this.transform.renderer.material.color = new Color(this.transform.renderer.material.color.r, this.transform.renderer.material.color.g, this.transform.renderer.material.color.b, a);
		}
	}

	IEnumerator WaitAndUpdate(){
		yield return new WaitForSeconds(1f);
		is_move = true;
		while(true){
			// The index stops on the last texture instead of wrapping: with 4 textures it climbs
			// to 3 and stays there.
			if(fairy_index < this.textureseries.Count - 1 ){
				fairy_index++;
			}
			
			if(this.textureseries[fairy_index] != null){
				this.renderer.material.mainTexture = textureseries[fairy_index];
			}
			
			yield return new WaitForSeconds(0.1f);
		}
	}
		
	IEnumerator WaitAndDeath(){
		yield return new WaitForSeconds(deathtime);
		GameObject.Destroy(this.gameObject);
	}
}
