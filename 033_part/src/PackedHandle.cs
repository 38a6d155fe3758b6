/*
 * Packs an index and a version into one 32-bit value, with the index in the low 24 bits and the
 * version in the top 8. Equality, hashing, ordering and serialization all act on the raw value, so
 * two handles match only when both parts match. The all-zero value is the Invalid default.
 */
using System;

public struct PackedHandle : System.IComparable<PackedHandle>, System.IEquatable<PackedHandle>, IPackedSerializable
{
    public const uint Empty = 0; // 0x00000000
    public const uint MaxType = 255; // 0x000000FF
    public static readonly PackedHandle Invalid = default;

    private const int XLENGTH = 24;
    private const uint XHIGHMASK = 0b111111111111111111111111;

    private const int AXLENGTH = 8;
    private const uint AXLOWMASK = 0b11111111000000000000000000000000;
    private readonly uint RawBits;

    public uint Index => RawBits & XHIGHMASK;
    public uint Version => RawBits >> XLENGTH;
    /// <summary>
    /// Keeps the version bits in place without shifting, so with version 2 Tag is 33554432 while
    /// Version is 2.
    /// </summary>
    public uint Tag => RawBits & AXLOWMASK;

    public static PackedHandle FromRaw(uint rawBits) => new PackedHandle(rawBits);

    /// <summary>
    /// Combines the parts by addition, not masking, so the index must fit in 24 bits or it carries
    /// into the version; index 5 and version 2 give 5 + 33554432 = 33554437.
    /// </summary>
    public PackedHandle(int index, int version)
    {
        RawBits = (uint)(index + (version << XLENGTH));
    }

    public PackedHandle(uint index, int version)
    {
        RawBits = (uint)((int)index + (version << XLENGTH));
    }

    public PackedHandle(uint index, uint version)
    {
        RawBits = index + (version << XLENGTH);
    }

    private PackedHandle(uint rawBits)
    {
        RawBits = rawBits;
    }

    public bool IsValid => RawBits != 0;

    /// <summary>
    /// Checks only the index bits, so index 0 with version 1 is empty yet still valid.
    /// </summary>
    public bool IsEmpty => Index == Empty;

    #region Comparisons
    public static bool operator ==(PackedHandle Lhs, PackedHandle Rhs)
    {
        return Lhs.RawBits == Rhs.RawBits;
    }
    public static bool operator !=(PackedHandle Lhs, PackedHandle Rhs)
    {
        return Lhs.RawBits != Rhs.RawBits;
    }

    public bool Equals(PackedHandle Other) => RawBits == Other.RawBits;
    public override bool Equals(object Other) => Other is PackedHandle packedHandle && Equals(packedHandle);
    public override int GetHashCode() => (int)RawBits;
    #endregion

    public override string ToString() => RawBits.ToString();

    #region Serialization

    public void Write(ref SerializationWriter Writer)
    {
        Writer.WriteUInt(RawBits);
    }

    public void Read(ref SerializationReader Reader)
    {
        // RawBits is readonly, so the whole struct is replaced with one built from the value read.
        this = new PackedHandle(Reader.ReadUInt());
    }
    #endregion

    /// <summary>
    /// Comparing as signed ints makes handles with version 128 or higher sort before those with
    /// lower versions.
    /// </summary>
    public int CompareTo(PackedHandle Other) => ((int)RawBits).CompareTo((int)Other.RawBits);
}
