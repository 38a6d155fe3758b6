/*
 * Groups optional flag, numeric and tag values; each is nullable, so null can mean the value was
 * not set.
 */
using UnityEngine;

public class OptionalSettings
{
    public bool? IsHighlighted { get; set; }

    public float? Weight { get; set; }

    public float? Ratio { get; set; }

    public float? Speed { get; set; }

    public float? Angle { get; set; }

    public float? Scale { get; set; }

    public float? Delay { get; set; }

    public int? Tag { get; set; }
}
