// Stand-in for Unity.Entities.Entity: an index into the world's entity table and its version.
using System;

namespace Unity.Entities
{
	[Serializable]
	public struct Entity : IEquatable<Entity>, IComparable<Entity>
	{
		public int Index;
		public int Version;

		public static Entity Null => default;

		public static bool operator ==(Entity lhs, Entity rhs) => lhs.Index == rhs.Index && lhs.Version == rhs.Version;

		public static bool operator !=(Entity lhs, Entity rhs) => !(lhs == rhs);

		public bool Equals(Entity other) => this == other;

		public override bool Equals(object obj) => obj is Entity other && this == other;

		public override int GetHashCode() => Index;

		public int CompareTo(Entity other) => Index - other.Index;

		public override string ToString() => Equals(Null) ? "Entity.Null" : $"Entity({Index}:{Version})";
	}
}
