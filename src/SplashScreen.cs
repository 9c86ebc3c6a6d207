/*
 * A splash button that lights up and clicks when pressed. Releasing over it sets the preloader's
 * target to level 1, loads the "preloader" scene additively and clears is_one_time, so later
 * clicks are ignored. Escape quits at any time.
 */
using UnityEngine;


public class SplashScreen : MonoBehaviour {

	public AudioClip buttonclip;
	public AudioSource audiosource;
	public Texture glow_button;
	public Texture normal_texture;
	public bool is_one_time;
	// Use this for initialization
	void Start () 
	{
		buttonclip = (AudioClip)Resources.Load("SoundPlay/Button", typeof (AudioClip));
		audiosource = Camera.main.gameObject.AddComponent<AudioSource>();
		audiosource.loop = false;	
		audiosource.playOnAwake = false;
		normal_texture = GetComponent<GUITexture>().texture;
		is_one_time = true;
	}
	
	// Update is called once per frame
	void Update () 
	{ 
		if(is_one_time)
		{
		if(Input.GetMouseButtonDown(0))
		{
			if(GetComponent<GUITexture>().HitTest(Input.mousePosition))
		
		{
			GetComponent<GUITexture>().texture = glow_button;
			audiosource.PlayOneShot(buttonclip);
		}
	}
		// Release restores the idle art wherever it happens, but only a release over the button
		// starts the load.
		if(Input.GetMouseButtonUp(0))
		{
			GetComponent<GUITexture>().texture = normal_texture;
			if(GetComponent<GUITexture>().HitTest(Input.mousePosition))
			{
				Preloader.level_int = 1;
				Application.LoadLevelAdditive("preloader");
				is_one_time = !is_one_time;
			}
		}
		}
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
