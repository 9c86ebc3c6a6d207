/*
 * Hides the object's renderer each time it is enabled, leaving the object active.
 */
using UnityEngine;

public class SphereDestroy : MonoBehaviour {

	void OnEnable()
	{
		transform.renderer.enabled = false;
	}
}
