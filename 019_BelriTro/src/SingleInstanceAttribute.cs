using System;

/// <summary>
/// Marks a service of which one instance serves the whole object model.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class SingleInstanceAttribute : Attribute
{
}
