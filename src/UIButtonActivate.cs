using UnityEngine;

/// <summary>
/// Simple script that will activate or deactivate selected game objects on click.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button Activate")]
public class UIButtonActivate : MonoBehaviour
{
	/// <summary>
	/// Target object whose activation state will be toggled.
	/// </summary>

	public GameObject target;

	/// <summary>
	/// The state that will be set when the button is clicked.
	/// </summary>

	public bool state = true;

	/// <summary>
	/// Perform the activation when the button gets released over this game object.
	/// </summary>

	void OnClick ()
	{
		// This sets target to state instead of flipping it, so repeated clicks change nothing
		// more. A missing target is skipped.
		if (target != null) NGUITools.SetActive(target, state);
	}
}
