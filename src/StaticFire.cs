/*
 * Fires an arrow once per request and then retires the bow. Other code sets is_fire and power. On
 * the next Update, if bowwire's tag is anything other than "Untagged", an arrow is spawned at
 * spawnpoint and given a velocity along target.right, the shot sound may play, and is_animate is
 * set. Start resets the shared GamePlayManager pause and game-over flags.
 */
using UnityEngine;


public class StaticFire : MonoBehaviour
{
	public static bool is_drag = false;
	public Vector3 mouse_pos;
	public Transform target;
	public Vector3 object_pos;
	public float angle;
	
	//For bow shield hit animation
	public float arrow_distance;
	public  Vector3 hitpoint;
	
	//For Bow Movement  
	public Transform arrow_pivot_chanel;
	public float arrow_pivot_x;
	
	//FOr Arrow release
	public Transform spawnpoint;
	public Transform arrow_meter;
	
	public Transform arrowprefab;
	
	public float power;
		
	public AudioClip arrow_clip;
	public AudioSource arrow_clip_source;
	
	public  Transform bowwire;

	public bool is_fire ;
		
	public bool is_animate;

	void Start ()
	{
		hitpoint = Vector3.zero;

		arrow_pivot_x = arrow_pivot_chanel.localPosition.x;

		// The AudioSource is added to the main camera's object each time Start runs on an instance
		// of this component.
		arrow_clip_source = Camera.main.gameObject.AddComponent<AudioSource>();	

		arrow_clip_source .loop = false;
		arrow_clip_source.playOnAwake = false;

		GamePlayManager.is_gameover = false;

		GamePlayManager.is_pause  = false;
	}
	
	void Update ()
	{
		UpdateProcess();
	}

	void UpdateProcess()
	{
		if(is_fire)
		{
			if(bowwire.tag!="Untagged")
			{
				Transform arrow = (Transform) Instantiate(arrowprefab,spawnpoint.transform.position,spawnpoint.transform.rotation);	
				
				// Speed is capped between 0 and 50: a power of 80 gives target.right * 50, and a
				// negative power gives zero velocity.
				float power_clamp = Mathf.Clamp(power,0,50);
				
				arrow.GetComponent<ArrowMovement>().initialVelocity = target.right * power_clamp;
				
				if(  GamePlayManager.is_sound )
				{
					arrow_clip_source.PlayOneShot(arrow_clip);
				}	

				is_animate = true;
				
			}

			// The tag acts as a one-shot latch: any later fire request finds "Untagged" and spawns
			// nothing until the tag is set again.
			bowwire.tag = "Untagged";
		
			is_fire = !is_fire;

		}
		
		

		if(is_animate)
		{
			BowWireOperation();
		}
	}
	
	void BowWireOperation()
	{
		Debug.Log("Bow wire localposition "+Mathf.Abs( bowwire.localPosition.z));

		bowwire.localPosition = new Vector3( Mathf.Lerp(bowwire.localPosition.x, -1f , Time.deltaTime * 10f), bowwire.localPosition.y, bowwire.localPosition.z);

		// Deactivating this object stops Update, so the wire's lerp toward -1 runs for one frame
		// only.
		bowwire.gameObject.SetActive(false);

		this.gameObject.SetActive(false);
	}


}
