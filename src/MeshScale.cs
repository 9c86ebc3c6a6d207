/*
 * Every frame, scales this object to fill targetcamera's orthographic view: size 5 on a 1920×1080
 * screen gives 10 by about 17.8.
 */
using UnityEngine;
using System.Collections;

public class MeshScale : MonoBehaviour {
	public  Camera targetcamera;
	// Use this for initialization
	void Start () {
		StartCoroutine (MeshScaleCamera ());
	}
	IEnumerator MeshScaleCamera()
	{
		while(true)
		{
			float height = targetcamera.orthographicSize * 2.0f;
			float width = height * Screen.width / Screen.height;
			transform.localScale = new Vector3(width, height, 0.1f);
			yield return null;
		}
	}
}
