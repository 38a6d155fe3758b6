/*
 * An immutable pair of optional float bounds, either of which may be null.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public readonly struct NullableFloatPair
{
    public const float DefaultValue = 0f;

    public readonly float? Minimum;

    public readonly float? Maximum;

    /// <summary>
    /// This field is never assigned, so it holds the default struct with both bounds null.
    /// </summary>
    public static readonly NullableFloatPair Unspecified;

    /// <summary>
    /// Callers may omit either argument because of [Optional], and an omitted one arrives as null.
    /// </summary>
    public NullableFloatPair(
        [Optional] float? minimum,
        [Optional] float? maximum
    )
    {
        Minimum = minimum;
        Maximum = maximum;
    }
}
