using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Drives the loading screen: grows a bar by increment_factor each frame, shows it as a percent,
/// cycles textures on a material, then loads the scene numbered level_int.
/// </summary>
public class Preloader : MonoBehaviour {

	public Transform preloaderpivot;
	public Texture[] texture;
	public float process_count;
	/// <summary>
	/// Static so the scene that opens this loader can set the target first, as the splash screen
	/// and the slider do (both pass the level selection, 1).
	/// </summary>
	public static int level_int;
	public static int preloader_int = 2;
	public TextMesh text;
	public float increment_factor;
	public bool is_loaded;
	public Material preloadermaterial;
	private float percentageLoaded;
	public float delaytime;
	public float playRate = 0;
	public int framePointer = 0;
	public float timer;
	// Use this for initialization
	void Start ()
	{
		process_count = 0;
		is_loaded = true;
		StartCoroutine(WaitAndUpdateTexture());
	}
	
	// Update is called once per frame
	void Update () 
	{
		PreloaderPivotOperation ();
		
	}
	/// <summary>
	/// Advances one frame every delaytime seconds, forever, while this object lives.
	/// </summary>
	IEnumerator WaitAndUpdateTexture()
	{
		while(true)
		{
			if(framePointer < texture.Length)
			{
				// Showing before incrementing cycles through every texture, and resetting at Length
				// keeps the index in range.
				preloadermaterial.mainTexture = texture[framePointer];
				framePointer++;
				
				if(framePointer == texture.Length)
				{
					framePointer = 0;
				}
			}
			
			yield return new WaitForSeconds(delaytime);	
			// The extra null yield adds one frame on top of delaytime.
			yield return null;
		}
	}
	
	void PreloaderPivotOperation ()
	{
		
		if (preloaderpivot.localScale.x < 1)
		{
			preloaderpivot.localScale = new Vector3 (preloaderpivot.localScale.x + increment_factor, preloaderpivot.localScale.y, preloaderpivot.localScale.z);
			
			// A scale of 0.37 shows "37 %"; the cast truncates rather than rounds.
			text.text = (int)(preloaderpivot.localScale.x*100) + " %";

		}
		// is_loaded is flipped right after starting the coroutine, so WaitAndLoad starts only
		// once.
		if (preloaderpivot.localScale.x >= 1 && is_loaded)
		{
			StartCoroutine(WaitAndLoad());
			is_loaded = !is_loaded;
		}
	}
	
	
	IEnumerator WaitAndLoad()
	{
		
		yield return new WaitForSeconds(0.01f);
		// If the scene is not fully streamed, percentageLoaded is set and is_loaded is set again,
		// so the next frame tries once more.
		if(Application.GetStreamProgressForLevel(level_int) == 1)
			{
			Application.LoadLevel(level_int);
			
			}
		else
		{
			percentageLoaded = Application.GetStreamProgressForLevel(level_int) * 100;
			is_loaded = true;
		}
	} 
	 


}
