using System;

/// <summary>
/// Marks a serialized field for the inspector; no behaviour at run time.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class InspectorFieldMarkerAttribute : Attribute
{
}
