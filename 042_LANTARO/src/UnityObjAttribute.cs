using System;

/// <summary>
/// Marks a serialized field that holds a reference to a scene or asset object, for the editor's
/// display; it has no effect at run time.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class UnityObjAttribute : Attribute
{
}
