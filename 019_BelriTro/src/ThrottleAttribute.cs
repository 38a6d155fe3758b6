using System;

/// <summary>
/// Marks a system whose updates may be skipped on some frames; the stand-in world updates it every frame.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class ThrottleAttribute : Attribute
{
}
