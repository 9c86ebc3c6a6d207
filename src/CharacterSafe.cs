/*
 * The first touch of a Ground trigger, guarded by flag, takes one from Manager.safecount and
 * freezes the body after one second. It destroys the root object after three seconds.
 */
using UnityEngine;
using System.Collections;

public class CharacterSafe : MonoBehaviour {

	public bool safe;
	public bool flag = true;
	// Use this for initialization
	void Start () {
		safe = false;
	}
	void OnTriggerEnter(Collider col)
	{
		Debug.Log ("Player collided with something");
		if (col.tag == "Ground"  && flag == true) 
		{
			Debug.Log ("Player touches ground");
			StartCoroutine(CharacterDestroy());
			StartCoroutine(WaitAndRemoveOperation(1.0f));
			flag = false;		
		}
	}
	IEnumerator CharacterDestroy()
	{
		yield return new WaitForSeconds(3.0f);
		Destroy (transform.root.gameObject);
	}
	IEnumerator WaitAndRemoveOperation(float time)
	{
		Debug.Log ("Groud touch");
		yield return new WaitForSeconds(time);
		safe = true;
		// Reached only once per character because flag blocks any later ground touch.
		Manager.safecount -= 1;
		rigidbody.isKinematic = true;
		flag = false;
	}
}
