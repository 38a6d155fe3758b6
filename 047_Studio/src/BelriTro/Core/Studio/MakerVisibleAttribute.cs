using System;

namespace BelriTro.Core.Studio;

/// <summary>
/// Marks a serialized field that the maker shows.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public sealed class MakerVisibleAttribute : Attribute
{
}
