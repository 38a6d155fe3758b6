using System;

/// <summary>
/// Marks a system that configures its world; no behaviour.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class ConfigurationAttribute : Attribute
{
}
