using UnityEngine;

/// <summary>
/// The rig of the player's view camera, as the UI's steps and positioners hold it.
/// </summary>
public class CameraRig : MonoBehaviour
{
}
