using System;

/// <summary>
/// The key a codec is bound under.
/// </summary>
public readonly struct BindingKey : IEquatable<BindingKey>
{
	public readonly int Value;

	public BindingKey(int value)
	{
		Value = value;
	}

	public bool Equals(BindingKey other)
	{
		return Value == other.Value;
	}

	public override bool Equals(object obj)
	{
		return obj is BindingKey other && Equals(other);
	}

	public override int GetHashCode()
	{
		return Value;
	}
}
