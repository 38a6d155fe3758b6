using System;

/// <summary>
/// Marks a service that SystemUpdateContext registers for its world.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class RegisteredAttribute : Attribute
{
}
