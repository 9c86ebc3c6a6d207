/*
 * Win screen: Start shows the stored time for the current level, then Update waits for a click on
 * menu, replay or next. An accepted click swaps in that button's pressed texture, plays the button
 * sound and starts a coroutine that loads a scene after half a second.
 */
using UnityEngine;
using System.Collections;

public class LevelWin : MonoBehaviour {

	public GUITexture menu_texture;
	public GUITexture replay_texture;
	public GUITexture next_texture;

	public Texture menu_down_texture;
	public Texture replay_down_texture;
	public Texture next_down_texture;

	public AudioClip buttonclip;
	public AudioSource audiosource;

	public bool is_one;

	public TextMesh timeshow;
	void Start () {
		buttonclip=(AudioClip)Resources.Load("SoundPlay/Button",typeof(AudioClip));
		audiosource=gameObject.AddComponent<AudioSource>();
		audiosource.loop=false;
		audiosource.playOnAwake=false;
		TimeShow();
		is_one=true;
	}
	void TimeShow(){
		// Whole seconds plus the fractional part rounded to two decimals; for example, 12.348
		// gives 12 + 0.35, shown as "12.35".
		timeshow.text=(Mathf.Floor(PlayerData.getTimeOperation(PlayerData.getLevelMode(Preloader.level_int)))
		              +float.Parse((PlayerData.getTimeOperation(PlayerData.getLevelMode(Preloader.level_int))
		                              -(int)Mathf.Floor(PlayerData.getTimeOperation(PlayerData.getLevelMode(Preloader.level_int)))
		                              ).ToString("f2"))).ToString();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			// Each branch checks is_one and flips it after a hit, so only the first button hit is
			// ever acted on.
			if(menu_texture.HitTest(Input.mousePosition)&&is_one)
			{
				audiosource.PlayOneShot(buttonclip);
				menu_texture.texture=menu_down_texture;
				StartCoroutine(WaitAndLoadMenu());
				is_one=!is_one;
			}
			if(replay_texture.HitTest(Input.mousePosition)&&is_one){
				replay_texture.texture=replay_down_texture;
				audiosource.PlayOneShot(buttonclip);
				StartCoroutine(WaitAndReplay());
				is_one=!is_one;
			}
			if(next_texture.HitTest(Input.mousePosition)&&is_one)
			{
				next_texture.texture=next_down_texture;
				audiosource.PlayOneShot(buttonclip);
				StartCoroutine(WaitAndNextOperation());
				is_one=!is_one;
			}
		}
	}
	IEnumerator WaitAndLoadMenu(){
		yield return new WaitForSeconds(.5f);
		Application.LoadLevel("LevelSelection");
	}
	IEnumerator WaitAndReplay(){
		yield return new WaitForSeconds(.5f);
		Application.LoadLevelAdditive(Preloader.preloader_int);	
	}
	IEnumerator WaitAndNextOperation(){
		yield return new WaitForSeconds(.5f);
		// The level index is advanced before the preloader scene loads, while replay keeps the
		// same index.
		Preloader.level_int++;
		Application.LoadLevelAdditive(Preloader.preloader_int);	
	}
}
