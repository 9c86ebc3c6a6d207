using UnityEngine;

public class rotation : MonoBehaviour {
	public GameObject pankho;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 0.3 degrees about local Z each frame, so the speed follows the frame rate.
		transform.Rotate(Vector3.forward * 0.3f);

	}
}
