using System;

/// <summary>
/// Tube rendering settings: a height scale, a ring point count and a bit set of ribbon, rounded-end
/// and old-style-cap options. WriteTo and ReadFrom pack the three fields in a fixed order with
/// fixed ranges. The bool properties each read or change one bit of flags.
/// </summary>
public struct TubeRenderData : ISerializableData
{
    [SmartBitstreamField(DataType.Float, DataType.Float)]
    public float tubeHeightScale;
    [SmartBitstreamField(DataType.Int, DataType.Int)]
    public int tubeRingPoints;
    [SmartBitstreamField(DataType.Enum, DataType.Enum, typeof(Flags))]
    public Flags flags;

    /// <summary>
    /// ReadFrom must read the same fields in the same order with the same arguments, or the stream
    /// falls out of step. tubeRingPoints is limited to 2 through 6.
    /// </summary>
    public void WriteTo(ref SerializationWriter writer)
    {
        writer.WriteFixedPointReduced(tubeHeightScale, 11, 20, 2);
        writer.WriteInt(tubeRingPoints, 2, 6);
        // Flags are written within MIN to MAX below.
        writer.WriteInt((int)flags, (int)Flags.MIN, (int)Flags.MAX);
    }

    public void ReadFrom(ref SerializationReader reader)
    {
        tubeHeightScale = reader.ReadFixedPointReduced(11, 20, 2);
        tubeRingPoints = reader.ReadInt(2, 6);
        flags = (Flags)reader.ReadInt((int)Flags.MIN, (int)Flags.MAX);
    }

    public bool HasRoundedEnds
    {
        get
        {
            return (flags & Flags.RoundedTubes) != 0;
        }
        set
        {
            // Only the RoundedTubes bit changes. For example, setting true on flags 1 (IsRibbon)
            // gives 3, and setting false on 3 gives 1 again.
            flags = value ? (flags | Flags.RoundedTubes) : (flags & ~Flags.RoundedTubes);
        }
    }

    public bool UseOldStyleCaps
    {
        get
        {
            return (flags & Flags.OldStyleCaps) != 0;
        }
        set
        {
            flags = value ? (flags | Flags.OldStyleCaps) : (flags & ~Flags.OldStyleCaps);
        }
    }

    public bool IsRibbonMode
    {
        get
        {
            return (flags & Flags.IsRibbon) != 0;
        }
        set
        {
            flags = value ? (flags | Flags.IsRibbon) : (flags & ~Flags.IsRibbon);
        }
    }

    [Flags]
    public enum Flags
    {
        None = 0x0,
        IsRibbon = 0x1,
        RoundedTubes = 0x2,
        OldStyleCaps = 0x4,
        All = 0x7,
        /// <summary>
        /// MIN and MAX share their values with None and All, so the written range covers every
        /// combination of the three bits.
        /// </summary>
        MIN = 0,
        MAX = 7
    }
}
