using System;

/// <summary>
/// Marks a system whose place in its group is given by its group attribute; no behaviour.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class SystemOrderAttribute : Attribute
{
}
