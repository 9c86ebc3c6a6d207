/*
 * Moves a launched arrow each frame with hand-integrated gravity, turning it to face along its
 * velocity. A hit can stick it to a Wood, WoodBox or "Safe" object, or switch it to a straight
 * drop on Rock. While it exists it keeps Manager.is_arrow_exist true. It is destroyed after three
 * seconds or when it comes within one unit of the Ground object's height. Each frame it also sets
 * is_fire on the StaticFire of the nearest StaticArrow-tagged object within 4 units.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ArrowMovement : MonoBehaviour {

	/// <summary>
	/// Downward acceleration of 9.8 units per second squared, added to initialVelocity each frame.
	/// </summary>
	private Vector3 gravity = new Vector3(0.0f,-9.8f,0.0f);
	/// <summary>
	/// Holds the current velocity, not only the starting one, because Update adds gravity to it
	/// every frame.
	/// </summary>
	public Vector3 initialVelocity = new Vector3(1.0f,0.0f,0.0f);
	public float power;
	public bool is_single;
	public static float angle;
	public static Vector3 target;
	public bool is_hit;
	public AudioClip audio_clip;
	public AudioSource arrow_hook_source;
	public AudioClip aah_clip;
	public AudioSource aah_source;
	public Transform ground;
	public bool is_rock;
	public bool ground_movement;
	public Transform staticarrow;
	public List<Transform> staticarowlist;



	void Start () {
		// OnDisable and OnDestroy set this back to false.
		Manager.is_arrow_exist = true;
		// Limits the arrow's lifetime to three seconds, whatever it has hit.
		StartCoroutine (WaitAndDestroy ());
		// Both sources are added to the main camera, so they outlive this arrow until their
		// sounds have played.
		arrow_hook_source = Camera.main.gameObject.AddComponent<AudioSource>();
		arrow_hook_source.playOnAwake = false;
		arrow_hook_source.loop = false;
		arrow_hook_source.volume = 0.2f;
		aah_source = Camera.main.gameObject.AddComponent<AudioSource>();
		aah_source.playOnAwake = false;
		aah_source.loop = false;
		aah_source.volume = 0.4f;
		// audio_clip is never loaded here, so it has to be assigned in the Inspector; the Rock
		// branch and OnDestroy read its length.
		aah_clip = (AudioClip)Resources.Load ("SoundPlay/Pain", typeof(AudioClip));
		// Needs an object tagged Ground in the scene, since GroundOperation measures height
		// against it.
		ground = GameObject.FindGameObjectWithTag ("Ground").transform;
		// The list is built once, so StaticArrow objects created later are not tracked.
		AddStaticArrow();
	}
	void Update () 
	{
		GroundOperation ();
		// Free flight runs only while no state is set; a Rock hit also sets is_hit, so afterwards
		// only the rock branch moves the arrow.
		if(is_hit == false && ground_movement == false && is_rock ==false)
		{
			initialVelocity  += gravity * Time.deltaTime;      
			// Example with velocity (1,0,0) and dt 0.02: velocity becomes (1,-0.196,0), and the
			// step is (1,-0.294,0)×0.02 = (0.02,-0.00588,0).
			transform.position += (initialVelocity + 0.5f * gravity * Time.deltaTime) * Time.deltaTime;
			// Points the model's up axis along the travel direction.
			transform.up = initialVelocity;	
			
		}
		if(is_rock)
		{
			initialVelocity += gravity * Time.deltaTime;
			// Clearing x each frame makes the arrow fall straight down in x while gravity still
			// builds its y speed.
			initialVelocity.x = 0;
			transform.position += (initialVelocity + 0.5f * gravity * Time.deltaTime) * Time.deltaTime;
			transform.up = initialVelocity;	
		}
		if(ground_movement)
		{
			initialVelocity += gravity * Time.deltaTime;
			// With y speed cleared each frame, the only downward step is 1.5×9.8×dt², about 0.006
			// units at dt 0.02.
			initialVelocity.y = 0;
			transform.position += (initialVelocity + 1.5f * gravity * Time.deltaTime) * Time.deltaTime;
			transform.up = initialVelocity;	
		}
		// Runs in every state, including after the arrow has stuck.
		StaticArrowOperation (this.transform);
	}
	void OnDrawGizmos()
	{
		Gizmos.color = Color.green;
		Gizmos.DrawSphere(transform.position,0.5f);
	}

	void OnCollisionEnter(Collision other)
	{	
		Debug.Log ("HIT"+other.collider.tag);
		if (other.collider.tag == "Wood") 
		{
			Debug.Log(other.collider.name);
			// Removing the collider stops further collision callbacks for this arrow.
			Destroy(GetComponent<Collider>());
			if(is_hit == false)
			{
				is_hit = true;
			}
			// Parenting makes the stuck arrow move with the object it hit.
			this.transform.parent = other.transform;
			rigidbody.isKinematic = true;
			if(GamePlayManager.is_sound)
			{
				arrow_hook_source.PlayOneShot (audio_clip);
			}
			Destroy(GetComponent<Rigidbody>());
			// Stops the struck object from being pushed or spun by the impact.
			if(other.rigidbody)
			{
				other.rigidbody.velocity = Vector3.zero;
				other.rigidbody.angularVelocity = Vector3.zero;
			}
		}
		//WoodBox
		if (other.collider.tag == "WoodBox"  ) 
		{
			if(is_hit == false)
			{
				is_hit = true;
			}
			this.transform.parent = other.transform;
			// Unlike a Wood hit, the collider and Rigidbody stay; the box must carry a WoodBox
			// component or this throws.
			if(other.transform.gameObject.GetComponent<WoodBox>().is_hit == false)
			{
				other.transform.gameObject.GetComponent<WoodBox>().is_hit = true;
			}
			rigidbody.isKinematic = true;
			if(GamePlayManager.is_sound)
			{
				arrow_hook_source.PlayOneShot (audio_clip);
			}
		}
		//Rock
		if (other.collider.tag == "Rock" ) 
		{
			if(is_hit == false)
			{
				is_hit = true;
			}

			is_rock = true;
			if(GamePlayManager.is_sound)
			{
				arrow_hook_source.PlayOneShot (audio_clip);
			}
			// Frees the hook source one second after the clip's length, e.g. 2.5 s for a 1.5 s
			// clip.
			StartCoroutine(WaitAndDestroyHookSource(audio_clip.length+1.0f));

		}
	}
	void OnTriggerEnter(Collider other) 
	{
		
		if(other.gameObject.tag == "Safe")
		{
			Destroy(GetComponent<Collider>());
			if(is_hit == false)
			{
				is_hit = true;
			}
			// Sticks like a Wood hit, then also plays the pain clip.
			transform.parent = other.transform;
			rigidbody.isKinematic = true;
			if(GamePlayManager.is_sound)
			{
				arrow_hook_source.PlayOneShot (audio_clip);
			}
			if(GamePlayManager.is_sound)
			{
				aah_source.PlayOneShot(aah_clip);
			}
		}
	}
	IEnumerator WaitAndDestroy()
	{
		yield return new WaitForSeconds (3.0f);
		Destroy (gameObject);
	}
	IEnumerator WaitAndDestroyHookSource(float time)
	{
		yield return new WaitForSeconds (time);
		Destroy (arrow_hook_source);
	}
	void GroundOperation()
	{
		// Only the y difference counts, on either side; e.g. arrow y 0.6 and ground y 0 gives 0.6,
		// which is under 1 and triggers destruction.
		float distance = Mathf.Abs (transform.position.y - ground.position.y);
		if(distance < 1.0f)
		{
			Destroy(gameObject);
			ground_movement = true;
		}

	}
	void StaticArrowOperation(Transform n)
	{
		if(staticarowlist.Count >0)
		{
			staticarrow = ClosestStaticArrow (n);
			if(staticarrow!=null)
			{
				float distance = Vector3.Distance(transform.position,staticarrow.position);
				// Once is_fire is set it stays set here; the StaticArrow object's root must have a
				// StaticFire component.
				if(distance < 4.0f && (staticarrow.root).GetComponent<StaticFire>().is_fire == false)
				{
					(staticarrow.root).GetComponent<StaticFire>().is_fire = true;
					
				}
			}
		}
	}
	public void AddStaticArrow()
	{	
		// Each call replaces the list instead of adding to it.
		staticarowlist = new List<Transform>();
		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag ("StaticArrow");
		foreach (GameObject go in gos) 
		{
			staticarowlist.Add(go.transform);
		}

	}
	/// <summary>
	/// Linear search over squared distances from this arrow's position, which ranks targets the
	/// same as real distances; returns null if the list is empty.
	/// </summary>
	public Transform ClosestStaticArrow(Transform arrow)
	{
		Transform bestTarget = null;
		float closestDistanceSqr = Mathf.Infinity;
		Vector3 currentPosition = transform.position;
		foreach(Transform potentialTarget in staticarowlist)
		{
			Vector3 directionToTarget = potentialTarget.transform.position - currentPosition;
			float dSqrToTarget = directionToTarget.sqrMagnitude;
			if(dSqrToTarget < closestDistanceSqr)
			{
				bestTarget = potentialTarget;
				closestDistanceSqr = dSqrToTarget;			
			}
		}
		return bestTarget;
	}
	void OnDestroy()
	{
		Manager.is_arrow_exist = false;
		// The delays keep the camera's sources until their clips can finish, e.g. a 0.8 s hook
		// clip frees its source 0.8 s later.
		Destroy(arrow_hook_source, audio_clip.length);
		Destroy(aah_source, aah_clip.length);
	}

	void OnDisable()
	{
		Manager.is_arrow_exist = false;
	}


}
