using System;

/// <summary>
/// Marks the list of challenges a ChallengeList holds.
/// </summary>
[AttributeUsage(AttributeTargets.All)]
public sealed class ChallengeListAttribute : Attribute
{
}
