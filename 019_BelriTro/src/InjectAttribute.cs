using System;

/// <summary>
/// Marks a field that SystemUpdateContext fills with the service of the field's type.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public sealed class InjectAttribute : Attribute
{
}
