/*
 * Turns on-screen touch buttons into tank input kept in public static fields: throttle, brake,
 * turret yaw, gun pitch, and the shoot and pause flags. Update runs MobileControl each frame,
 * which polls every button in a fixed order, then eases the throttle toward zero when no throttle
 * touch is held. Two toggles steer the rest: _is_accelerate picks forward or reverse throttle, and
 * _is_up picks the direction of both turret pads, with MobileUIControl swapping the button art to
 * match. Pause hides the objects list and swaps the windows, and the replay and menu buttons load
 * a scene after half a second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TouchControl : MonoBehaviour
{
	
	/// <summary>
	/// x and z set the local position of the shadow plane copy made in Start, and MAXTIMELIMIT
	/// seeds the static maxtime.
	/// </summary>
	public float x=-0.01156456f,y=-0.7241358f,z=0.6027185f,MAXTIMELIMIT;
	public static float maxtime;
	public GUITexture accelerate_texture, accelerate_input, brake_texture, turret_rotate, gun_rotate, gunupdown, shoot_texture, zoom_texture
		, pauseguitxture, menuguiteture, resumeguitexture,replayguitexture,pausemenuguitexture;
	public Texture _accelerate, _deaccelerate;
	public Texture gunup, gundown;
	public Texture zoomtexture, notzoomtexture, pausetexture, playtexture,menudowntexture,resumeup;
	public Texture turretup, turretdown, turretright, turretleft;
	/// <summary>
	/// _is_accelerate true means forward throttle and false means reverse; _is_up true sends both
	/// turret pads in their positive direction.
	/// </summary>
	public bool _is_accelerate, _is_up;
	/// <summary>
	/// Statics keep their values across scene loads, so InitialiseData resets them on each Start.
	/// </summary>
	public static bool controle_active, is_window;
	public static int brakeinput;
	public static float accelerate_value, gunrotatevalue;
	public static bool is_shoot, is_turret_rotate, is_gun_rotate;
	public static float turret_rotate_value;
	public Camera maincamera, zoomcamera;
	public bool is_zoom;
	public Transform laserobject;
	public static bool is_pause;
	public Transform pausewindow, playwindow;
	public bool window;
	public List<GameObject> objects= new List<GameObject>();
	public TextMesh timertext;
	public Transform shadow_plane,shadow_plane_2,center;
	public bool is_acceleration;
	public Texture resumedowntexture,replaydowntexture,pausemenudowntexture;
	// Use this for initialization
	void Start ()
	{
		
		// Time scale is global and outlives scene loads, so it is set back to normal here.
		Time.timeScale = 1;
		ResourcesLoadTextures();
		Input.multiTouchEnabled = true;
		InitialiseData();
		DeactivePauseWindow();
		// The zoom camera replaces the main camera while zoomed, so it gets its own AudioListener
		// here.
		zoomcamera.gameObject.AddComponent<AudioListener>();
		// Keeps the resume button's idle art so DeactivePlayWindow can restore it after a press
		// swapped in resumedowntexture.
		resumeup = resumeguitexture.texture;
		center = GameObject.FindGameObjectWithTag("Center").transform;
		// Clones the shadow plane at the object tagged Center and parents it there so it follows
		// that object; the local offset uses the x and z fields with a fixed height.
		shadow_plane_2 = (Transform)Instantiate(shadow_plane, center.position,center.rotation);
		shadow_plane_2.parent = center;
		shadow_plane_2.localPosition =  new Vector3(x, -0.7103502f, z);

	}
	void InitialiseData()
	{	
		turret_rotate_value = 0;
		gunrotatevalue = 0;
		accelerate_texture.texture = _accelerate;
		brakeinput = 0;
		accelerate_value = 0;
		is_shoot = false;
		is_turret_rotate = false;
		_is_up = true;
		is_pause = false;
		_is_accelerate = true;
		is_zoom = false;
		is_pause = false;
		maxtime = MAXTIMELIMIT;
	}
	// Update is called once per frame
	void Update ()
	{
		is_window = false;
		if(!is_window)
		{
			MobileControl();
	
			if(!is_acceleration)
			{
				// Lerp with t = deltaTime removes about that fraction of the throttle each frame:
				// at 60 fps a value of 1 drops to about 0.983 after one frame.
				accelerate_value = Mathf.Lerp(accelerate_value, 0, Time.deltaTime);
			}
		}
		else{
			if(Input.GetKeyDown(KeyCode.Z))
			{
				is_zoom = !is_zoom;
			}
			ZoomOperate();
			if(Input.GetMouseButtonDown(0))
			{
				if(pauseguitxture.HitTest(Input.mousePosition))
				{
					is_pause = true;
					DisableObjectList();
					ActivePauseWindow();
					DeactivePlayWindow();
				}
			if(resumeguitexture.HitTest(Input.mousePosition))
			{
				is_pause = false;
				EnableObjectList();
				ActivePlayWindow();
				DeactivePauseWindow();
			}
			}
		}
	}
	void ActivePlayWindow()
	{
		if(!playwindow.gameObject.activeSelf)
		{
			playwindow.gameObject.SetActive(true);
		}
	}
	void DeactivePlayWindow()
	{
		resumeguitexture.texture = resumeup;
		if(playwindow.gameObject.activeSelf)
		{
			playwindow.gameObject.SetActive(false);
		}
	}
	void ActivePauseWindow()
	{
		
		if(!pausewindow.gameObject.activeSelf)
		{
			pausewindow.gameObject.SetActive(true);
		}
	}
	void DeactivePauseWindow()
	{
		if(pausewindow.gameObject.activeSelf)
		{
			pausewindow.gameObject.SetActive(false);
		}
	}
	void MobileControl()
	{
		// Order matters here. MobileUIControl runs before the toggle handlers, so a toggled button
		// shows its new art from the next frame, and ZoomOperate applies is_zoom before
		// ZoomOperation can flip it.
		brakeinput = BrakeOperation ();
		MobileUIControl ();
		MobileAccelerateOperation ();
		AccelerationOperation ();
		TurretRotateOperation ();
		TurretUpHit ();
		TurretUpRotationOperation ();
		ShootOperation ();
		ZoomOperate ();
		ZoomOperation ();
		PauseOperation ();
		MenuOperation ();
		ReplayOperation ();
		ResumeOperation ();
		PauseMenuOperation ();
	}
	/// <summary>
	/// One flag drives three buttons: _is_up shows the up art on the pitch toggle and the up and
	/// right halves on the pitch and yaw pads, else the down and left ones.
	/// </summary>
	void MobileUIControl()
	{
		if(_is_accelerate)
		{
			accelerate_texture.texture =_accelerate;
		}if(!_is_accelerate)
		{
			accelerate_texture.texture =_deaccelerate;
		}
		if(_is_up)
		{
			gunupdown.texture = gunup;
			gun_rotate.texture = turretup;
			turret_rotate.texture = turretright;
		}
		if(!_is_up)
		{
			gunupdown.texture = gundown;
			gun_rotate.texture = turretdown;
			turret_rotate.texture = turretleft;
		}
	
	}
	/// <summary>
	/// After this runs, exactly one of the two cameras is active and the laser shows only while
	/// zoomed; the activeSelf checks skip SetActive for objects already in the wanted state.
	/// </summary>
	void ZoomOperate()
		{
			if(is_zoom)
			{
				zoom_texture.texture = zoomtexture;
				if(!laserobject.gameObject.activeSelf)
				{
					laserobject.gameObject.SetActive(true);
				}
				if(maincamera.gameObject.activeSelf)
				{
					maincamera.gameObject.SetActive(false);
				}
				if(!zoomcamera.gameObject.activeSelf)
				{
					zoomcamera.gameObject.SetActive(true);
				}
			}
			if(!is_zoom)
			{
				zoom_texture.texture = notzoomtexture;
				if(laserobject.gameObject.activeSelf)
				{
					laserobject.gameObject.SetActive(false);
				}
				if(!maincamera.gameObject.activeSelf)
				{
					maincamera.gameObject.SetActive(true);
				}
				if(zoomcamera.gameObject.activeSelf)
				{
					zoomcamera.gameObject.SetActive(false);
				}
			}
		}
	/// <summary>
	/// Lifting a finger over the throttle button flips forward and reverse, and break keeps a
	/// second touch released on the same frame from flipping it back.
	/// </summary>
	void MobileAccelerateOperation()
	{
		foreach (Touch touch  in Input.touches) 
		{	
			if(touch.phase== TouchPhase.Ended)
			{
				if(accelerate_texture.HitTest(touch.position) && accelerate_texture.gameObject.activeSelf)
				{
					_is_accelerate = !_is_accelerate;
					PlayButtonSound();
					break;
				}
			}
		}
	}
	
	void AccelerationOperation()
	{
		foreach (Touch touch  in Input.touches) 
		{	
			if(touch.phase== TouchPhase.Stationary)
			{
				if(accelerate_input.HitTest(touch.position) && accelerate_input.gameObject.activeSelf)
				{
					is_acceleration = true;
					if(_is_accelerate)
					{
						// Only a Stationary touch counts, so the throttle grows only while a
						// finger rests on the pad, reaching the clamp of 1 after one second of
						// hold from 0.
						accelerate_value += Time.deltaTime;
						accelerate_value = Mathf.Clamp(accelerate_value,0,1);
						break;
					}
					if(!_is_accelerate)
					{
						// In reverse the clamp is -1 to 0, so switching direction with 0.6 held
						// gives 0.6 minus deltaTime clamped straight to 0, and the value then
						// falls toward -1.
						accelerate_value -= Time.deltaTime;
						accelerate_value = Mathf.Clamp(accelerate_value,-1,0);
						break;
					}
				}
			}
			// Ending or cancelling a touch clears is_acceleration, which lets Update start the decay;
			// it may lie off the pad, where a throttle touch can slide before it is lifted. A held
			// pad touch sets the flag again.
			if(touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended)
			{
				is_acceleration = false;
			}
		}
	}
	
	/// <summary>
	/// Returns 1 while any stationary touch holds the brake, else 0.
	/// </summary>
	int BrakeOperation()
	{
		foreach (Touch touch  in Input.touches) 
				{
			if(touch.phase== TouchPhase.Stationary)
					{
						// A hidden brake pad never brakes, even when a touch lands on its
						// rectangle.
						if(brake_texture.HitTest(touch.position) == true && brake_texture.gameObject.activeSelf)
						{
							return 1;
						}
					}
				}
		return 0;
	}
	
	/// <summary>
	/// Yaw input grows by 2 per second while a finger rests on the pad, upward when _is_up is set
	/// and downward otherwise, with no clamp; is_turret_rotate marks that a hold is in progress.
	/// </summary>
	void TurretRotateOperation()
	{
		foreach (Touch touch  in Input.touches) 
		{
			if(touch.phase== TouchPhase.Stationary)
			{
				if(turret_rotate.HitTest(touch.position) && turret_rotate.gameObject.activeSelf)
				{
					if(_is_up)
					{
						turret_rotate_value +=2*Time.deltaTime;
					}
					if(!_is_up)
					{
						turret_rotate_value -= 2*Time.deltaTime;
					}
					is_turret_rotate = true;
					break;
				}
			}
			// A touch that ends, cancels or moves on the button stops turning, and so does one that
			// slides off it; other fingers leave the turn alone.
			if(touch.phase== TouchPhase.Ended || touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Moved)
			{
					if(turret_rotate.HitTest(touch.position) && turret_rotate.gameObject.activeSelf)
					{	
						turret_rotate_value = 0;
						is_turret_rotate = false;
						break;
					}
					// The touch's previous position is its current one minus deltaPosition, so
					// this test catches a finger that was on the pad last frame and is off it now.
					if(!turret_rotate.HitTest(touch.position) && turret_rotate.HitTest(touch.position - touch.deltaPosition))
					{
						turret_rotate_value = 0;
						is_turret_rotate = false;
						break;
					}
			}
			
		}
		
	}
	
	/// <summary>
	/// Releasing over the direction toggle flips _is_up, which reverses both turret pads and, on
	/// the next MobileUIControl, their art.
	/// </summary>
	void TurretUpHit()
	{
		foreach (Touch touch  in Input.touches) 
		{
			if(touch.phase== TouchPhase.Ended || touch.phase== TouchPhase.Canceled)
			{
				if(gunupdown.HitTest(touch.position)&& gunupdown.gameObject.activeSelf)
				{
					_is_up =! _is_up;
					PlayButtonSound();
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Pitch input is clamped to 0..1 up or -1..0 down and resets to 0 when a touch on the button
	/// is released or moved, or slides off it.
	/// </summary>
	void TurretUpRotationOperation() 
	{
		foreach (Touch touch  in Input.touches) 
		{
			if(touch.phase== TouchPhase.Stationary)
			{
				if(gun_rotate.HitTest(touch.position) && gun_rotate.gameObject.activeSelf)
				{
					if(_is_up)
					{
						// At 2 per second, the pitch reaches its clamp of 1 or -1 after half a
						// second of hold.
						gunrotatevalue+=2*Time.deltaTime;
						gunrotatevalue = Mathf.Clamp(gunrotatevalue,0,1);
					}
					if(!_is_up)
					{
						gunrotatevalue-=2*Time.deltaTime;
						gunrotatevalue = Mathf.Clamp(gunrotatevalue,-1,0);
					}
					break;
				}
			}
			if(touch.phase== TouchPhase.Ended || touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Moved)
			{
				// Testing the previous position as well resets pitch when a finger slides off the
				// pad, not only when it ends on it.
				if((gun_rotate.HitTest(touch.position) || gun_rotate.HitTest(touch.position - touch.deltaPosition)) && gun_rotate.gameObject.activeSelf)
				{
					gunrotatevalue = 0;
				}
				
			}
		}
	}
	
	/// <summary>
	/// Fires on release over the shoot button and plays the shot sound; within this class, only
	/// InitialiseData sets is_shoot back to false.
	/// </summary>
	void ShootOperation()
	{
		foreach (Touch touch  in Input.touches) 
		{
			if(touch.phase== TouchPhase.Ended || touch.phase== TouchPhase.Canceled)
			{
				if(shoot_texture.HitTest(touch.position)&& shoot_texture.gameObject.activeSelf)
				{
					is_shoot = true;
					CheckPointManager.PlayFireShot();
					break;
				}
			}
		}
	}
	/// <summary>
	/// Release over the zoom button flips is_zoom, and ZoomOperate acts on it on the next pass.
	/// </summary>
	void ZoomOperation()
	{
		foreach (Touch touch  in Input.touches) 
		{
			if(touch.phase== TouchPhase.Ended || touch.phase== TouchPhase.Canceled)
			{

				if(zoom_texture.HitTest(touch.position) && zoom_texture.gameObject.activeSelf)
				{
					is_zoom = !is_zoom;
					break;
				}
			}
		}
	}
	/// <summary>
	/// Pausing hides every listed object and blanks the timer text, then shows the pause window and
	/// hides the play window.
	/// </summary>
	void PauseOperation()
	{
		foreach (Touch touch  in Input.touches) 
		{
			if(touch.phase== TouchPhase.Ended || touch.phase== TouchPhase.Canceled)
			{
				if(pauseguitxture.HitTest(touch.position)&& pauseguitxture.gameObject.activeSelf)
				{
					is_pause = true;
					DisableObjectList();
					if(is_pause)
					{
						ActivePauseWindow();
						DeactivePlayWindow();
						PlayButtonSound();
					}
					
					break;
				}
			}
		}
	}

	void EnableObjectList()
	{
		foreach(GameObject gameobject in objects)
		{
			if(!gameobject.gameObject.activeSelf)
			{
				gameobject.gameObject.SetActive(true);
			}
		}
	}
	/// <summary>
	/// The timer text is blanked here, and EnableObjectList does not refill it.
	/// </summary>
	void DisableObjectList()
	{
		timertext.text = string.Empty;
		foreach(GameObject gameobject in objects)
		{
			if(gameobject.gameObject.activeSelf)
			{
				gameobject.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Resume also sets the time scale to 1 and shows the pressed art, which DeactivatePlayWindow
	/// turns back to idle on the next pause.
	/// </summary>
	void ResumeOperation()
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(resumeguitexture.HitTest(Input.mousePosition) && resumeguitexture.gameObject.activeSelf)
			{
				Time.timeScale = 1;
				is_pause = false;
				PlayButtonSound();
				EnableObjectList();
				resumeguitexture.texture = resumedowntexture;
				DeactivePauseWindow();
				ActivePlayWindow();
			}
		}
	}
	void ReplayOperation()
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(replayguitexture.HitTest(Input.mousePosition) && replayguitexture.gameObject.activeSelf)
			{
				replayguitexture.texture = replaydowntexture;
				PlayButtonSound();
				StartCoroutine(WaitAndLoadLevelAgain());
			}
		}
		
	}
	/// <summary>
	/// After a half-second wait, the current scene, found by its index Application.loadedLevel, is
	/// loaded afresh.
	/// </summary>
	IEnumerator WaitAndLoadLevelAgain()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(Application.loadedLevel);
	}
	void MenuOperation()
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(menuguiteture.HitTest(Input.mousePosition) && menuguiteture.gameObject.activeSelf)
			{
				menuguiteture.texture = menudowntexture;
				PlayButtonSound();
				StartCoroutine(WaitAndLoadLevel());
			}
		}
	}
	/// <summary>
	/// The pause-window menu button and the in-play menu button both go through WaitAndLoadLevel to
	/// the LevelSelection scene.
	/// </summary>
	void PauseMenuOperation()
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(pausemenuguitexture.HitTest(Input.mousePosition) && pausemenuguitexture.gameObject.activeSelf)
			{
				pausemenuguitexture.texture = pausemenudowntexture;
				PlayButtonSound();
				StartCoroutine(WaitAndLoadLevel());
			}
		}
	}
	IEnumerator WaitAndLoadLevel()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("LevelSelection");
	}
	
	/// <summary>
	/// Resources.Load looks these paths up under a Resources folder and returns null for a missing
	/// asset; gunupdown starts with the same art that gunup holds.
	/// </summary>
	void ResourcesLoadTextures()
	{
		accelerate_input.texture = (Texture)Resources.Load("GamePlay/accelator",typeof(Texture));
		brake_texture.texture = (Texture)Resources.Load("GamePlay/break",typeof(Texture));
		gunupdown.texture = (Texture)Resources.Load("GamePlay/turretup",typeof(Texture));
		gun_rotate.texture = (Texture)Resources.Load("GamePlay/turretverticaldown",typeof(Texture));
		shoot_texture.texture = (Texture)Resources.Load("GamePlay/shoot_button",typeof(Texture));
		turret_rotate.texture = (Texture)Resources.Load("GamePlay/turrethorizontal",typeof(Texture));
		_accelerate = (Texture)Resources.Load("GamePlay/forward",typeof(Texture));
		_deaccelerate = (Texture)Resources.Load("GamePlay/reverse",typeof(Texture));
		gunup = (Texture)Resources.Load("GamePlay/turretup",typeof(Texture));
		gundown = (Texture)Resources.Load("GamePlay/turretdown",typeof(Texture));
		menudowntexture = (Texture)Resources.Load("GamePlay/menu",typeof(Texture));
		pausetexture = (Texture)Resources.Load("GamePlay/pause",typeof(Texture));
		zoomtexture = (Texture)Resources.Load("GamePlay/zoom_in",typeof(Texture));
		notzoomtexture = (Texture)Resources.Load("GamePlay/zoom_out",typeof(Texture));
		turretup = (Texture)Resources.Load("GamePlay/turrethalfup",typeof(Texture));
		turretdown = (Texture)Resources.Load("GamePlay/turrethalfdown",typeof(Texture));
		turretright = (Texture)Resources.Load("GamePlay/turrethalfright",typeof(Texture));
		turretleft = (Texture)Resources.Load("GamePlay/turrethalfleft",typeof(Texture));
		
	}
	/// <summary>
	/// Any exception from CheckPointManager.PlayButton is swallowed, so a sound failure never
	/// interrupts the input handler that called this.
	/// </summary>
	void PlayButtonSound()
	{
		try
		{
			CheckPointManager.PlayButton();
		}
		catch(System.Exception)
		{
		}
	}
}
