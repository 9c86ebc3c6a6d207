/*
 * Runs a checkpoint-based level from one scene object. It keeps only the checkpoint at
 * GameManager.current_checkpoint active, shows live enemy and checkpoint counts on a TextMesh, and
 * owns the level's audio. Awake collects the objects tagged "Enemy" into the static weapons list.
 * Start then finds the zoom camera, loads clips from Resources and starts looping background music
 * on both cameras. Clips and the zoom camera are copied into static fields so that other scripts
 * can call the static one-shot sound methods without an instance, but only after Start has run.
 */
using UnityEngine;
using System.Collections.Generic;

public class CheckPointManager : MonoBehaviour {
	public List<Transform> checkpoint;
	/// <summary>
	/// This class only fills this list in Awake and reads its Count for the display.
	/// </summary>
	public static List<Transform> weapons;
	public TextMesh enemyrtextmesh;
	
	public AudioClip tank_drive_clip;
	public AudioClip theme_bg_clip;
	public AudioClip tank_fire_clip;
	public AudioClip bomb_explosion_clip;
	public AudioClip gun_fire_clip;
	public AudioClip gun_explosive_clip;
	
	public AudioClip button_clip;
	public AudioClip drummerclip;

	/// <summary>
	/// Set in Start by finding the object named ZoomCamera. The static sound methods fall back to
	/// it when the main camera is inactive, so they throw if they reach that branch before Start.
	/// </summary>
	public static Transform zoomcamera;
	public AudioSource bg_source;
	public AudioSource bg_source_2;
	public AudioSource bg_source3;
	public AudioSource bg_source4;
	
	public static AudioSource bombexplosion;
	public static AudioSource turretexplosion;
	public static AudioSource tankfiresource;
	public static AudioSource gunfiresource;
	
	public static AudioClip tankfireclip;
	public static AudioClip turretexplosiveclip;
	public static AudioClip bombexplosive;
	public static AudioClip gunfireclip;
	public static AudioClip buttonplayclip;
	
	public static AudioSource buttonsource;

	void Awake(){
		AddWeapons();
	}

	void LoadSound(){
		tank_drive_clip = (AudioClip)Resources.Load("SoundPlay/TankDrive", typeof(AudioClip));
		theme_bg_clip = (AudioClip)Resources.Load("SoundPlay/Theme", typeof(AudioClip));
		tank_fire_clip = (AudioClip)Resources.Load("SoundPlay/TankFire", typeof(AudioClip));
		bomb_explosion_clip = (AudioClip)Resources.Load("SoundPlay/Explosion1", typeof(AudioClip));
		gun_fire_clip = (AudioClip)Resources.Load("SoundPlay/TurretFire", typeof(AudioClip));
		gun_explosive_clip = (AudioClip)Resources.Load("SoundPlay/Explosion2", typeof(AudioClip));
		
		drummerclip = (AudioClip)Resources.Load("SoundPlay/Drummer", typeof(AudioClip));

		button_clip = (AudioClip)Resources.Load("SoundPlay/Button", typeof(AudioClip));
		
		// The static copies are taken after loading, so they hold whatever Resources.Load
		// returned, which is null for a missing path.
		tankfireclip = tank_fire_clip;
		turretexplosiveclip = gun_explosive_clip;
		bombexplosive = bomb_explosion_clip;
		gunfireclip = gun_fire_clip;
		buttonplayclip = button_clip;
	}

	void Start () {
		zoomcamera = GameObject.Find("ZoomCamera").transform;
		// LoadSound must run before PlayBG and PlayBG2, because both read theme_bg_clip and
		// drummerclip.
		LoadSound();
		PlayBG();
		PlayBG2();
	}

	void Update () {
		// Checkpoint switching and the HUD text both stay frozen while the game is paused.
		if(!TouchControl.is_pause){
			UpdateProcess();
		}
	}
	
	private void UpdateProcess(){
		// With 3 checkpoints and current_checkpoint 1, index 1 is switched on and indexes 0 and 2
		// are switched off. SetActive is called only when the state has to change. Once
		// current_checkpoint reaches Count, every checkpoint is off.
		for(int i = 0 ; i < checkpoint.Count ; ++i) { 
			//activated current check point
			if(i == GameManager.current_checkpoint ) {
			   if(checkpoint[i].gameObject.activeSelf == false){
			   	   if(checkpoint[i].gameObject != null){
					   checkpoint[i].gameObject.SetActive(true);
				   }
			   }
			}else{
				//don't activated the check point that is not in current index check point
				if(checkpoint[i].gameObject.activeSelf == true){
					if(checkpoint[i].gameObject != null){
						checkpoint[i].gameObject.SetActive(false);
					}
				}
			}	
		}

		EnemyShowOperation();
	}

	private void AddWeapons(){
		// FindGameObjectsWithTag returns only active objects, so the list holds the Enemy-tagged
		// objects that are active at Awake.
		weapons = new List<Transform>();
		
		GameObject[] enemy = GameObject.FindGameObjectsWithTag("Enemy");
		foreach(GameObject e in enemy){
			weapons.Add(e.transform);
		}
	}

	private void EnemyShowOperation(){
		// The checkpoint is shown one-based, so current_checkpoint 0 of 3 checkpoints reads
		// "CHECKPOINT 1/3".
		enemyrtextmesh.text =   "ENEMY " + CheckPointManager.weapons.Count
								+ "\n\n" 
								+ "CHECKPOINT " + (GameManager.current_checkpoint + 1).ToString() + "/" + this.checkpoint.Count.ToString();
	}

	/// <summary>
	/// Each call adds two more AudioSources to the main camera. The theme and the drum loop play
	/// together at half volume.
	/// </summary>
	public void PlayBG(){
		//main camera bg sound
		bg_source = Camera.main.transform.gameObject.AddComponent<AudioSource>();
		bg_source.clip = theme_bg_clip;
		bg_source.playOnAwake = true;
		bg_source.volume = 0.5f;
		bg_source.loop = true;
		bg_source.Play();

		bg_source_2 = Camera.main.transform.gameObject.AddComponent<AudioSource>();
		bg_source_2.clip = drummerclip;
		bg_source_2.playOnAwake = true;
		bg_source_2.volume = 0.5f;
		bg_source_2.loop = true;
		bg_source_2.Play();
	}

	/// <summary>
	/// Mirrors PlayBG on the zoom camera, so the music continues whichever camera is live. These
	/// two sources keep the default volume of 1.
	/// </summary>
	public void PlayBG2(){
		//zoom camera bg ssound
		bg_source3 = zoomcamera.gameObject.AddComponent<AudioSource>();
		bg_source3.clip = theme_bg_clip;
		bg_source3.playOnAwake = true;
		bg_source3.loop = true;
		bg_source3.Play();

		bg_source4 = zoomcamera.gameObject.AddComponent<AudioSource>();
		bg_source4.clip = drummerclip;
		bg_source4.playOnAwake = true;
		bg_source4.loop = true;
		bg_source4.Play();
	}
	
	/// <summary>
	/// Every call adds a new AudioSource, so the isPlaying check is always on a fresh, idle source
	/// and the shot always plays; each source is removed once its clip has played.
	/// </summary>
	public static void PlayFireShot(){
		// Plays on the main camera if it is active, else on the zoom camera; Camera.main is null
		// while the main camera is switched off for the zoom view.
		if(Camera.main != null && Camera.main.gameObject.activeSelf){
			tankfiresource = Camera.main.gameObject.AddComponent<AudioSource>();
		}else{
			tankfiresource = zoomcamera.gameObject.AddComponent<AudioSource>();
		}
		
		tankfiresource.clip = tankfireclip;
		if(!tankfiresource.isPlaying){
			tankfiresource.PlayOneShot(tankfireclip);
		}
		Destroy(tankfiresource, tankfireclip.length);
	}
	
	/// <summary>
	/// Follows the same pattern as PlayFireShot with the turret explosion clip. The static field
	/// keeps only the latest source, and earlier sources are still removed by their own Destroy
	/// timers.
	/// </summary>
	public static void TurretExplosion(){
		if(Camera.main != null && Camera.main.gameObject.activeSelf){
			turretexplosion = Camera.main.gameObject.AddComponent<AudioSource>();
		}else{
			turretexplosion = zoomcamera.gameObject.AddComponent<AudioSource>();
		}
		
		turretexplosion.clip = turretexplosiveclip;
		if(!turretexplosion.isPlaying){
			turretexplosion.PlayOneShot(turretexplosiveclip);
		}
		Destroy(turretexplosion, turretexplosiveclip.length);
	}
	
	/// <summary>
	/// Both branches run the same setup and differ only in which camera receives the source.
	/// </summary>
	public static void TankExplosion(){
		if(Camera.main != null && Camera.main.gameObject.activeSelf){
			bombexplosion = Camera.main.gameObject.AddComponent<AudioSource>();
			bombexplosion.clip = bombexplosive;
			if(!bombexplosion.isPlaying){
				bombexplosion.PlayOneShot(bombexplosive);
			}
		}else{
			bombexplosion = zoomcamera.gameObject.AddComponent<AudioSource>();
			bombexplosion.clip = bombexplosive;
			if(!bombexplosion.isPlaying){
				bombexplosion.PlayOneShot(bombexplosive);
			}
		}
		Destroy(bombexplosion, bombexplosive.length);
	}

	/// <summary>
	/// Follows the same pattern as PlayFireShot with the turret fire clip.
	/// </summary>
	public static void GunFireOperation(){
		if(Camera.main != null && Camera.main.gameObject.activeSelf){
			gunfiresource = Camera.main.gameObject.AddComponent<AudioSource>();
		}else{
			gunfiresource = zoomcamera.gameObject.AddComponent<AudioSource>();
		}
		
		gunfiresource.clip = gunfireclip;
		if(!gunfiresource.isPlaying){
			gunfiresource.PlayOneShot(gunfireclip);
		}
		Destroy(gunfiresource, gunfireclip.length);
	}
	
	/// <summary>
	/// Plays the button click on whichever camera is live, using the same pattern as the other
	/// one-shot methods.
	/// </summary>
	public static void PlayButton(){
		if(Camera.main != null && Camera.main.gameObject.activeSelf){
			buttonsource = Camera.main.gameObject.AddComponent<AudioSource>();
		}else{
			buttonsource = zoomcamera.gameObject.AddComponent<AudioSource>();
		}
		
		buttonsource.clip = buttonplayclip;
		if(!buttonsource.isPlaying){
			buttonsource.PlayOneShot(buttonplayclip);
		}
		Destroy(buttonsource, buttonplayclip.length);
	}
}
