/*
 * Shows the level-failed buttons: clicking menu or replay swaps in its pressed image, plays a
 * button sound, and half a second later loads a scene.
 */
using UnityEngine;
using System.Collections;

public class LevelFailed : MonoBehaviour {



	public GUITexture  menu_texture;
	public GUITexture  replay_texture;
	
	public  Texture  menu_down_texture;
	public  Texture  replay_down_texture;
	
	public  AudioClip buttonclip;
	public  AudioSource audiosource;
	/// <summary>
	/// Cleared by the first accepted click, so later clicks do nothing while a scene loads.
	/// </summary>
	public  bool is_one;

	void Start(){
		buttonclip  = (AudioClip)Resources.Load("SoundPlay/Button",typeof(AudioClip));
		audiosource = gameObject.AddComponent<AudioSource>();
		
		audiosource.loop = false;
		audiosource.playOnAwake = false;
		is_one=true;
		}
	
	void Update() {
		
		if (Input.GetMouseButtonDown(0)) {
			
			if(menu_texture.HitTest(Input.mousePosition) && is_one)
			{
				menu_texture.texture = menu_down_texture;
				audiosource.PlayOneShot(buttonclip);	
				StartCoroutine(WaitAndLoadMenu());
				is_one=!is_one;
			}
			
			// Menu is checked first and clears is_one, so it wins when both textures are hit.
			if(replay_texture.HitTest(Input.mousePosition) && is_one)
			{
				replay_texture.texture = replay_down_texture;
				audiosource.PlayOneShot(buttonclip);
				StartCoroutine(WaitAndReplay());
				is_one=!is_one;				
			}
		}

	}//updat
	
	IEnumerator WaitAndLoadMenu() {
		yield return new WaitForSeconds(0.5f); 

		  Application.LoadLevel("LevelSelection");

    }
	
		IEnumerator WaitAndReplay() {
		yield return new WaitForSeconds(0.5f); 
		
		 // Adds the scene indexed by Preloader.preloader_int without unloading the current one.
		 Application.LoadLevelAdditive(Preloader.preloader_int);//	replay

    }
}
