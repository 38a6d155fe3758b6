using System;

/// <summary>
/// Marks a list of event-kind ids (ConnectionHandle values) that a record counts.
/// </summary>
[AttributeUsage(AttributeTargets.All)]
public sealed class IdListAttribute : Attribute
{
}
