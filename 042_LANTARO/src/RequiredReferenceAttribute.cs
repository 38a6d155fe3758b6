using UnityEngine;

/// <summary>
/// Marks a serialized reference the inspector requires to be set; no behaviour at run time.
/// </summary>
public class RequiredReferenceAttribute : PropertyAttribute
{
}
