/*
 * Shrinks this bar's x scale by 0.006 every 0.1 s while not paused, until the CharacterSafe on
 * safetransform reports safe. At 0.1 or below it activates a Fairy prefab spawned 3 units along z
 * from safetransform. At 0 or below it sets game over.
 */
using UnityEngine;
using System.Collections;

public class LifeBar : MonoBehaviour {
	public Transform safetransform;
	public Transform angelplate;
	public Transform prefab;
	public float decreasefactor;
	// Use this for initialization
	void Start () {
		transform.localScale = new Vector3(Manager.lifebarscalex,Manager.lifebarscaley,transform.localScale.z);
		decreasefactor = 0.006f;
		StartCoroutine (WaitAndDecrease ());
		prefab = (Transform)Resources.Load("Prefabs/Fairy",typeof(Transform));
		// The spawned object becomes visible later only if the prefab starts inactive.
		angelplate = (Transform)Instantiate(prefab, safetransform.position+new Vector3(0.0f,0.0f,3.0f),prefab.rotation);
		angelplate.parent = safetransform;
	}
	IEnumerator WaitAndDecrease()
	{
		while(safetransform.GetComponent<CharacterSafe>().safe==false)
		{
			if(this.transform.localScale.x > 0.0f && GamePlayManager.is_pause == false)
			{
				// Starting at 1.0, x reaches about -0.002 after 167 steps, roughly 16.7 s of
				// unpaused play.
				this.transform.localScale = new Vector3(this.transform.localScale.x - decreasefactor, this.transform.localScale.y, this.transform.localScale.z);
			}
			if(this.transform.localScale.x <=0.1f && angelplate!=null && angelplate.gameObject.activeSelf == false)
			{
				angelplate.gameObject.SetActive(true);
			}
			if(this.transform.localScale.x <=0.0f)
			{
				GamePlayManager.is_gameover = true;
			}
			yield return new WaitForSeconds(0.1f);
		}
	}

}
