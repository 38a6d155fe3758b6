using System;

/// <summary>
/// Marks the object-model interfaces; it has no behaviour.
/// </summary>
[AttributeUsage(AttributeTargets.All)]
public sealed class PPDINNBPCDBAttribute : Attribute
{
}
