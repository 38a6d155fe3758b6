using UnityEngine;

namespace BelriTro.Core.Studio;

/// <summary>
/// The root component of an object prefab made in the studio; prefab entries point at it.
/// </summary>
public class BelriTroObject : MonoBehaviour
{
}
