using System;

/// <summary>
/// Marks a class as challenge data.
/// </summary>
[AttributeUsage(AttributeTargets.All)]
public sealed class ChallengeDataAttribute : Attribute
{
}
