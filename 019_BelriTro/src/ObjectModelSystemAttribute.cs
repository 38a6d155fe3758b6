using System;

/// <summary>
/// Marks a service that works on the object model's entities.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class ObjectModelSystemAttribute : Attribute
{
}
