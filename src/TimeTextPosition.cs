/*
 * Places this object at a fixed local position once, on start.
 */
using UnityEngine;

public class TimeTextPosition : MonoBehaviour {

	void  OnEnable ()
	{

	}
	
	void Start () 
	{
		transform.localPosition = new Vector3(0.1702786f, -0.2865417f , 2.261448f);
	}
}
