/*
 * Drives a four-stop selection strip whose forward and backward on-screen arrows step mode through
 * ONE to FOUR, while the object's x eases toward the anchor transform of the current mode every
 * frame. MouseEventCall only sets flags. Update then applies the mode step and button sound once
 * and clears the step flag, but leaves the direction flag set so the easing continues on later
 * frames. Start snaps the four tanks to their anchors and keeps the arrows' idle art, which a
 * mouse release restores. The play and menu buttons start half-second coroutines that load the
 * preloader scene additively or the splash scene.
 */
using UnityEngine;
using System.Collections;

public class Slider : MonoBehaviour {

	/// <summary>
	/// Four stops plus NULL, which both step methods return after logging when given a mode outside
	/// ONE to FOUR.
	/// </summary>
	public enum SLIDER_MODE
	{
		ONE = 0,
		TWO = 1,
		THREE = 2,
		FOUR = 3,
		NULL = 4
	}
	public SLIDER_MODE mode;
	public bool is_forward;
	public bool is_backward;
	public GUITexture forward_gui_texture;
	public GUITexture backward_gui_texture;
	public Transform transform1, transform2, transform3, transform4;
	public Transform Tank_1, Tank_2, Tank_3, Tank_4;
	public int texture_1, texture_2, texture_3, texture_4;
	public bool is_right_direction, is_left_direction;
	bool is_play;
	public Texture right_original_texture, left_original_texture;
	public Texture right_down_texture, left_down_texture;
	public GUITexture playguitexture, menuguitexture;
	public Texture playdowntexture, menudowntexture;
	public AudioClip buttonclip;
	public AudioSource audiosource;
	public float speed;
	void Start () 
	{
		// The idle art is read from the arrows here so that mouse release can put it back after a
		// press swaps in the down art.
		right_original_texture = forward_gui_texture.texture;
		left_original_texture = backward_gui_texture.texture;
		Tank_1.position = transform1.position;
		Tank_2.position = transform2.position;
		Tank_3.position = transform3.position;
		Tank_4.position = transform4.position;
		// The click sound is loaded from Resources and plays through an AudioSource added to this
		// object, with looping and play-on-awake off so it sounds only on PlayOneShot.
		buttonclip = (AudioClip)Resources.Load("SoundPlay/Button", typeof (AudioClip));
		audiosource = gameObject.AddComponent<AudioSource>();
		audiosource.loop = false;	
		audiosource.playOnAwake = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		MouseEventCall ();
		if(is_forward)
		{
			mode = PositiveswitchMovement(mode);
			audiosource.PlayOneShot(buttonclip);
			is_forward = !is_forward;
		}
		if(is_backward)
		{
			mode = NegativeswitchMovement(mode);
			audiosource.PlayOneShot(buttonclip);
			is_backward = !is_backward;
		}
		// The direction flags stay set until the opposite arrow is pressed, so the easing toward
		// the current stop runs on every frame after a press.
		if(is_right_direction)
		{
			MoveLerp(transform.position, GetTransform(mode).position);
		}
		if(is_left_direction)
		{
			MoveLerp(transform.position, GetTransform(mode).position);
		}
	}
	
	void MouseEventCall()
	{
		if(Input.GetMouseButtonDown(0))
		{
			// The forward arrow is ignored at FOUR and the backward one at ONE, so every accepted
			// press moves the stop by one.
			if(mode!=SLIDER_MODE.FOUR && forward_gui_texture.HitTest(Input.mousePosition))
			{
				forward_gui_texture.texture = right_down_texture;
				is_forward = true;
				is_backward = false;
				is_right_direction=true;
				is_left_direction=false;
			}
			if(mode!=SLIDER_MODE.ONE && backward_gui_texture.HitTest(Input.mousePosition))
			{	
				if(backward_gui_texture.HitTest(Input.mousePosition))
				{
					backward_gui_texture.texture = left_down_texture;
					is_forward = false;
					is_backward = true;
					is_right_direction=false;
					is_left_direction=true;
				}
			}
			// is_play lets only the first press add the loader.
			if(playguitexture.HitTest(Input.mousePosition) && !is_play)
			{
				playguitexture.texture = playdowntexture;
				audiosource.PlayOneShot(buttonclip);
				StartCoroutine(WaitAndLoadPlay());
				is_play = true;
			}
			if(menuguitexture.HitTest(Input.mousePosition))
			{
				menuguitexture.texture = menudowntexture;
				audiosource.PlayOneShot(buttonclip);
				StartCoroutine(WaitAndLoadMenu());
			}
		}
		if(Input.GetMouseButtonUp(0))
		{
		
			forward_gui_texture.texture = right_original_texture;
			backward_gui_texture.texture = left_original_texture;
		}
	}
	
	IEnumerator WaitAndLoadPlay()
	{
		yield return new WaitForSeconds(0.5f);
		// The preloader reads this static as the level it streams and loads, so it is set before
		// the preloader scene (index preloader_int) is added on top of this one.
		Preloader.level_int = 1;
		Application.LoadLevelAdditive(Preloader.preloader_int);
	}
	IEnumerator WaitAndLoadMenu()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("SplashScreen");
	}
	
	public SLIDER_MODE PositiveswitchMovement(SLIDER_MODE current_mode)
	{
		// Stepping is saturating in the switch itself: FOUR stays FOUR, so even a forward step at
		// the last stop returns a valid mode.
		switch(current_mode)
		{
		case SLIDER_MODE.ONE:
			return SLIDER_MODE.TWO;
		case SLIDER_MODE.TWO:
			return SLIDER_MODE.THREE;
		case SLIDER_MODE.THREE:
			return SLIDER_MODE.FOUR;
		case SLIDER_MODE.FOUR:
			return SLIDER_MODE.FOUR;
		default: Debug.Log("Error");	
				break;
		}
		return SLIDER_MODE.NULL;
	}
	public SLIDER_MODE NegativeswitchMovement(SLIDER_MODE current_mode)
	{
		switch(current_mode)
		{
		case SLIDER_MODE.FOUR:
			return SLIDER_MODE.THREE;
		case SLIDER_MODE.THREE:
			return SLIDER_MODE.TWO;
		case SLIDER_MODE.TWO:
			return SLIDER_MODE.ONE;
		case SLIDER_MODE.ONE:
			return SLIDER_MODE.ONE;
		default: Debug.Log("Error");	
				break;
		}
		return SLIDER_MODE.NULL;
	}
	/// <summary>
	/// Returns the texture number set for the given stop, or 0 for NULL.
	/// </summary>
	public int getTexture(SLIDER_MODE mode)
	{
		switch(mode)
		{
		case SLIDER_MODE.ONE:
			return texture_1;
		case SLIDER_MODE.TWO:
			return texture_2;
		case SLIDER_MODE.THREE:
			return texture_3;
		case SLIDER_MODE.FOUR:
			return texture_4;
		default : 
			break;
			
		}
		return 0;
	}
	public Transform GetTransform(SLIDER_MODE current_mode)
	{
		switch(current_mode)
		{
		case SLIDER_MODE.ONE:
			return transform1;
		case SLIDER_MODE.TWO:
			return transform2;
		case SLIDER_MODE.THREE:
			return transform3;
		case SLIDER_MODE.FOUR:
			return transform4;
		default : 
			break;
			
		}
		return null;
	}
	
	/// <summary>
	/// Lerp with t = speed * smoothDeltaTime moves x by a fixed fraction of the remaining gap each
	/// frame: with speed 5 at 0.02 s per frame it covers a tenth of it, so x slows as it nears the
	/// stop. y and z stay as they are.
	/// </summary>
	void MoveLerp(Vector3 from, Vector3 to)
	{
		transform.position = new Vector3(Mathf.Lerp (from.x, to.x, speed * Time.smoothDeltaTime),transform.position.y,transform.position.z);
	}
}
