using UnityEngine;

/// <summary>
/// The state of an input field, as a component; the code calls none of its members.
/// </summary>
public class InputFieldState : MonoBehaviour
{
}
