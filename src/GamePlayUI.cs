/*
 * Drives the in-game buttons: each left click raycasts from the main camera and acts on the tagged
 * collider it hits. Sound toggles audio, Refresh reloads the scene, Pause toggles pausing and Home
 * loads scene 1. Every button except Pause is ignored while paused. Each frame it first shows or
 * hides the PauseText object, then swaps button textures to match the sound and pause flags.
 */
using UnityEngine;
using System.Collections;

public class GamePlayUI : MonoBehaviour {

	public Texture sounddown;
	public Texture sounduptexture;
	public Texture refreshdowntexture;
	public Texture pausedowntexture;
	public Texture pauseup;
	public Texture homedowntexture;
	public Transform pausegameobject;
	public Transform soundtransform;
	public Transform pausetransform;
	// Use this for initialization
	void Start () {
		// Starts every scene at normal speed; the static is_pause flag is not reset here.
		Time.timeScale = 1.0f;
		// The sound button's starting texture is kept as its "on" image, restored whenever sound
		// is enabled.
		sounduptexture = soundtransform.renderer.material.mainTexture;
		pausegameobject = GameObject.FindGameObjectWithTag ("PauseText").transform;
	}
	
	// Update is called once per frame
	void Update () {
		UIOperation ();
		TextureOperation ();
	}
	void TextureOperation()
	{
		// Textures are compared before assignment, so the material is written only when the state
		// changes.
		if(GamePlayManager.is_sound && soundtransform.renderer.material.mainTexture!=sounduptexture)
		{
			soundtransform.renderer.material.mainTexture = sounduptexture;
		}
		if(GamePlayManager.is_sound == false && soundtransform.renderer.material.mainTexture!=sounddown)
		{
			soundtransform.renderer.material.mainTexture = sounddown;

		}
		if(GamePlayManager.is_pause && pausetransform.renderer.material.mainTexture != pausedowntexture)
		{
			pausetransform.renderer.material.mainTexture = pausedowntexture;
		}
		if(GamePlayManager.is_pause == false && pausetransform.renderer.material.mainTexture != pauseup)
		{
			pausetransform.renderer.material.mainTexture = pauseup;
		}
		
	}
	void PauseOperation()
	{
		if(GamePlayManager.is_pause)
		{
			if(pausegameobject.gameObject.activeSelf == false)
			{	
				pausegameobject.gameObject.SetActive(true);	
			}
		}
		else if(pausegameobject.gameObject.activeSelf == true)
		{
			pausegameobject.gameObject.SetActive(false);
		}
	}
	void UIOperation()
	{
		PauseOperation();
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hitInfo;
			Ray ray = Camera.main.camera.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray,out hitInfo))
			{
				
				if(hitInfo.collider.tag =="Sound"  &&    GamePlayManager.is_pause == false)
				{
					Debug.Log ("Sound");
					GamePlayManager.is_sound = ! GamePlayManager.is_sound;
				}
				if(hitInfo.collider.tag =="Refresh" &&    GamePlayManager.is_pause == false)
				{	
					hitInfo.transform.renderer.material.mainTexture = refreshdowntexture;
					StartCoroutine(WaitAndLoadAgain());
				}
				if(hitInfo.collider.tag =="Pause")
				{
					// Pause works even while paused, so it is the only way to unpause.
					GamePlayManager.is_pause = !GamePlayManager.is_pause;
					// Time is frozen a frame later by the coroutine; unpausing restores the time
					// scale immediately below.
					StartCoroutine(WaitAndPause());
					if(GamePlayManager.is_pause == false)
					{
						Time.timeScale = 1.0f;
					}
				}
				if(hitInfo.collider.tag =="Home"&&    GamePlayManager.is_pause == false)
				{
					hitInfo.transform.renderer.material.mainTexture = homedowntexture;
					StartCoroutine(WaitAndHome());
					if(GamePlayManager.is_pause == false)
					{
						Time.timeScale = 1.0f;
					}
				}
			}
		}
		
	}
	IEnumerator WaitAndLoadAgain()
	{
		yield return new WaitForSeconds (0.5f);
		// The half-second delay lets the pressed texture show before the scene reloads.
		Application.LoadLevel (Application.loadedLevel);
	}
	IEnumerator WaitAndPause()
	{
		// A zero-second wait resumes on a later frame; if pause was toggled off meanwhile, time is
		// left running.
		yield return new WaitForSeconds (0.0f);
		if(GamePlayManager.is_pause)
		{
			Time.timeScale = 0.0f;
		}
	}
	IEnumerator WaitAndHome()
	{
		yield return new WaitForSeconds (0.5f);
		// Loads the scene at build index 1.
		Application.LoadLevel(1);
	}
}
