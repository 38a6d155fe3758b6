using System;

namespace BelriTro.Core.Studio;

/// <summary>
/// Marks a named event class that the studio lists as an event type.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class NamedEventTypeAttribute : Attribute
{
}
