/*
 * Pages a level-selection slider between three positions, using arrow GUITextures on desktop or
 * swipe zones on mobile. Each frame, MouseEventCall turns input into a one-frame step request plus
 * a lasting direction flag. Update then applies the step to mode, eases this object's x toward the
 * anchor for that mode, and lights the matching dot. Start must run first: it places the three
 * panels on their anchors, records the arrows' original textures and adds an AudioSource to the
 * main camera. Sounds play only while LevelSelectionManager.sound is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelSlider : MonoBehaviour {

	/// <summary>
	/// One-frame step requests: input handlers set them and Update clears them after moving mode
	/// one step.
	/// </summary>
	public bool is_forward;
	public bool is_backward;
	/// <summary>
	/// The values match the dotlist indices that Update highlights.
	/// </summary>
	public enum LEVEL_SLIDER_MODE{
		ONE=0,
		TWO=1,
		THREE=2
	}
	public LEVEL_SLIDER_MODE mode;

	public GUITexture forward_gui_texture;
	public GUITexture backward_gui_texture;

	public Texture forwardOriginalTexture;
	public Texture backwardOriginalTexture;

	public Texture forwardDownTexture;
	public Texture backwardDownTexture;

	public Transform transform1;
	public Transform transform2;
	public Transform transform3;

	public Transform Panel_1;
	public Transform Panel_2;
	public Transform Panel_3;

	/// <summary>
	/// These stay set after the step, so the easing continues on later frames; the handlers always
	/// set them as an opposite pair, and both start false, so nothing moves before the first input.
	/// </summary>
	bool is_right_direction;
	bool is_left_direction;

	public AudioClip audio_clip;
	public AudioClip buttonclip;

	public AudioSource audiosource;

	public List<Transform> dotlist;
	public Texture glowtexture;
	public Texture unglowtexture;

	public int texture_1 =1;
	public int texture_2 =2;
	public int texture_3 =3;

	public bool is_mobile;

	/// <summary>
	/// Multiplied by smoothDeltaTime to give the lerp fraction; for example, speed 5 at 0.02 s
	/// gives 0.1, so each frame covers 10% of the remaining x distance.
	/// </summary>
	public float speed;
	// Use this for initialization
	void Start () {
		mode=LEVEL_SLIDER_MODE.ONE;
		Panel_1.position=transform1.position;
		Panel_2.position=transform2.position;
		Panel_3.position=transform3.position;
		// The captured textures are what a button release restores, so any value assigned in the
		// inspector is replaced.
		forwardOriginalTexture=forward_gui_texture.texture;
		backwardOriginalTexture=backward_gui_texture.texture;
		buttonclip=(AudioClip)Resources.Load("SoundPlay/Button",typeof(AudioClip));
		audiosource=Camera.main.gameObject.AddComponent<AudioSource>();
		audiosource.loop=false;
		audiosource.volume=0.5f;
		audiosource.playOnAwake=false;
	}
	
	// Update is called once per frame
	void Update () {

		// Input is read first so that a step requested this frame is applied in the same Update.
		MouseEventCall();
		if(is_forward){
			mode=PositiveswitchMovement(mode);
			if(LevelSelectionManager.sound){
				audiosource.PlayOneShot(buttonclip);
			}
			// Clearing the request makes each press advance exactly one page.
			is_forward=!is_forward;
		}
		if(is_backward){
			mode=NegativeswitchMovement(mode);
			if(LevelSelectionManager.sound){
				audiosource.PlayOneShot(buttonclip);
			}
			is_backward=!is_backward;
		}

		if(is_right_direction){
			// Because the start point is the current position, repeated calls ease out toward the
			// target rather than moving at a constant speed.
			MoveLerp(transform.position,GetTransform(mode).position);
		}
		if(is_left_direction){
			MoveLerp(transform.position,GetTransform(mode).position);
		}
		if(mode==LEVEL_SLIDER_MODE.ONE){
			TextureChangeOperation(dotlist[0]);
		}
		if(mode==LEVEL_SLIDER_MODE.TWO){
			TextureChangeOperation(dotlist[1]);
		}
		if(mode==LEVEL_SLIDER_MODE.THREE){
			TextureChangeOperation(dotlist[2]);
		}
	}
	void MouseEventCall(){
		if(is_mobile){
			// Backward is wired to a right swipe or the back arrow and blocked on the first page;
			// forward to a left swipe or the forward arrow and blocked on the last.
			if(mode!=LEVEL_SLIDER_MODE.ONE){
				// Resetting the zone to NULL stops the same swipe from being handled again on the
				// next frame.
				if(LevelSelectionManager.is_swipe_on && Swipe.zone==Swipe.swipzone.RIGHT){
					backward_gui_texture.texture=backwardDownTexture;
					if(LevelSelectionManager.sound){
						audio.PlayOneShot(audio_clip);
					}
					is_forward=false;
					is_backward=true;
					is_right_direction=false;
					is_left_direction=true;
					Swipe.zone=Swipe.swipzone.NULL;
				}
			}
			if(mode!=LEVEL_SLIDER_MODE.THREE && LevelSelectionManager.is_swipe_on && Swipe.zone==Swipe.swipzone.LEFT){
				ForwardPressed();
			}
		}
		else{
			// Only the frame in which the left button goes down counts, and the hit test uses
			// screen mouse coordinates.
			if(Input.GetMouseButtonDown(0)){
				if(mode!=LEVEL_SLIDER_MODE.ONE){
					if(backward_gui_texture.HitTest(Input.mousePosition)){
						backward_gui_texture.texture=backwardDownTexture;
						if(LevelSelectionManager.sound){
							audio.PlayOneShot(audio_clip);
						}
						is_forward=false;
						is_backward=true;
						is_right_direction=false;
						is_left_direction=true;
						Swipe.zone=Swipe.swipzone.NULL;
					}
				}
				if(mode!=LEVEL_SLIDER_MODE.THREE && forward_gui_texture.HitTest(Input.mousePosition)){
					ForwardPressed();
				}
			}
		}
		// Releasing the button or the swiping finger restores both arrow textures, whichever one
		// was pressed.
		if(Input.GetMouseButtonUp(0)){
			forward_gui_texture.texture=forwardOriginalTexture;
			backward_gui_texture.texture=backwardOriginalTexture;
		}
	}

	// Shared by the left swipe and the forward arrow: one step forward, with the arrow pressed.
	void ForwardPressed(){
		forward_gui_texture.texture=forwardDownTexture;
		if(LevelSelectionManager.sound){
			audio.PlayOneShot(audio_clip);
		}
		is_forward=true;
		is_backward=false;
		is_right_direction=true;
		is_left_direction=false;
		Swipe.zone=Swipe.swipzone.NULL;
	}

	/// <summary>
	/// Saturates at THREE; the line after the switch is reached only for a value outside the enum.
	/// </summary>
	LEVEL_SLIDER_MODE PositiveswitchMovement(LEVEL_SLIDER_MODE current_mode){
		switch(current_mode){
			case LEVEL_SLIDER_MODE.ONE: 
										return LEVEL_SLIDER_MODE.TWO;
			case LEVEL_SLIDER_MODE.TWO: return LEVEL_SLIDER_MODE.THREE;
			case LEVEL_SLIDER_MODE.THREE: return LEVEL_SLIDER_MODE.THREE;
			
		}
		Debug.Log("Error");
		return LEVEL_SLIDER_MODE.ONE;
	}
	/// <summary>
	/// Mirror of the forward step, saturating at ONE.
	/// </summary>
	LEVEL_SLIDER_MODE NegativeswitchMovement(LEVEL_SLIDER_MODE current_mode){
		switch(current_mode){
			case LEVEL_SLIDER_MODE.THREE: 
										  return LEVEL_SLIDER_MODE.TWO;
			case LEVEL_SLIDER_MODE.TWO: 
										return LEVEL_SLIDER_MODE.ONE;
			case LEVEL_SLIDER_MODE.ONE: return LEVEL_SLIDER_MODE.ONE;
		}
		Debug.Log("Error");
		return LEVEL_SLIDER_MODE.ONE;
	}
	Transform GetTransform(LEVEL_SLIDER_MODE current_mode){
		switch(current_mode){
			case LEVEL_SLIDER_MODE.ONE: return transform1;
			case LEVEL_SLIDER_MODE.TWO: return transform2;
			case LEVEL_SLIDER_MODE.THREE: return transform3;
		}
		return transform1;
	}
	/// <summary>
	/// Only x changes; y and z are kept from the current position.
	/// </summary>
	void MoveLerp(Vector3 from,Vector3 to){
		transform.position=new Vector3(Mathf.Lerp(from.x,to.x,speed*Time.smoothDeltaTime),transform.position.y,transform.position.z);
	}
	/// <summary>
	/// Runs every frame: the dot whose transform hash matches is given the glow texture, and every
	/// other dot in the list is dimmed.
	/// </summary>
	void TextureChangeOperation(Transform dot){
		foreach(Transform dotter in dotlist){
			if(dot.transform.GetHashCode()==dotter.transform.GetHashCode()){
				dotter.renderer.material.mainTexture=glowtexture;
			}
			else{
				dotter.renderer.material.mainTexture=unglowtexture;
			}
		}
	}
}
