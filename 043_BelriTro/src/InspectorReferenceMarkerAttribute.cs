using System;

/// <summary>
/// Marks a serialized reference for the inspector; no behaviour at run time.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class InspectorReferenceMarkerAttribute : Attribute
{
}
