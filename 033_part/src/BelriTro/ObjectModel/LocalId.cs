using System;

namespace BelriTro.ObjectModel
{
	/// <summary>
	/// The registry's own number for an object: it stays while the entity behind it may change.
	/// Zero (the default) is no id.
	/// </summary>
	public readonly struct LocalId : IEquatable<LocalId>
	{
		public readonly int Value;

		public LocalId(int value)
		{
			Value = value;
		}

		public bool Equals(LocalId other) => Value == other.Value;

		public override bool Equals(object obj) => obj is LocalId other && Equals(other);

		public override int GetHashCode() => Value;
	}
}
