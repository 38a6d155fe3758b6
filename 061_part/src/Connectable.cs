using UnityEngine;

/// <summary>
/// A node of a connectable graph: the component on the object that other nodes attach to.
/// </summary>
public class Connectable : MonoBehaviour
{
}
