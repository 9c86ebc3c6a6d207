using UnityEngine;

/// <summary>
/// Arrow panel animation on a checkpoint; CheckPointWeapon disables it when the checkpoint starts.
/// </summary>
public class ArrowPanelAnimation : MonoBehaviour {
}
