using System;

/// <summary>
/// The set of LogCategory values a LogChannel holds: one bit per category, 128 bits for the
/// COUNT (101) categories.
/// </summary>
internal readonly struct PackedValue : IEquatable<PackedValue>
{
	/// <summary>
	/// Every category, Default (0) through Audio (100).
	/// </summary>
	public static readonly PackedValue All = new PackedValue(ulong.MaxValue, (1UL << ((int)LogCategory.COUNT - 64)) - 1);

	private readonly ulong _low;

	private readonly ulong _high;

	private PackedValue(ulong low, ulong high)
	{
		_low = low;
		_high = high;
	}

	public bool IsEmpty => (_low | _high) == 0;

	/// <summary>
	/// The set that holds only the category with this index.
	/// </summary>
	public static PackedValue Of(int index)
	{
		return index < 64 ? new PackedValue(1UL << index, 0) : new PackedValue(0, 1UL << (index - 64));
	}

	public bool Has(int index)
	{
		return !(this & Of(index)).IsEmpty;
	}

	public static PackedValue operator |(in PackedValue left, in PackedValue right)
	{
		return new PackedValue(left._low | right._low, left._high | right._high);
	}

	public static PackedValue operator &(in PackedValue left, in PackedValue right)
	{
		return new PackedValue(left._low & right._low, left._high & right._high);
	}

	/// <summary>
	/// The categories this set lacks; bits past the last category stay clear.
	/// </summary>
	public static PackedValue operator ~(in PackedValue value)
	{
		return new PackedValue(~value._low & All._low, ~value._high & All._high);
	}

	public bool Equals(PackedValue other)
	{
		return _low == other._low && _high == other._high;
	}

	public override bool Equals(object obj)
	{
		return obj is PackedValue other && Equals(other);
	}

	public override int GetHashCode()
	{
		return HashCode.Combine(_low, _high);
	}
}
