using System;

namespace BelriTro.Core.Studio.Verification;

/// <summary>
/// Marks a named event class for the studio's event verification.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class StudioEventMarkerAttribute : Attribute
{
}
