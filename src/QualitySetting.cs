using UnityEngine;

public class QualitySetting : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Applies quality preset 1 at start; true also applies the costly changes such as
		// anti-aliasing.
		QualitySettings.SetQualityLevel(1,true);
	}
	
}
