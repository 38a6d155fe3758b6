using System;

/// <summary>
/// Tags a delegate type; it carries no data.
/// </summary>
[AttributeUsage(AttributeTargets.Delegate)]
public sealed class MarkerAttribute : Attribute
{
}
