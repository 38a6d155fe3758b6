// Stand-in for Unity.Entities.Entity: an entity's index and version, compared by both.
using System;

namespace Unity.Entities
{
	public struct Entity : IEquatable<Entity>, IComparable<Entity>
	{
		public int Index;

		public int Version;

		public static Entity Null => default(Entity);

		public bool Equals(Entity other) => Index == other.Index && Version == other.Version;

		public override bool Equals(object obj) => obj is Entity other && Equals(other);

		public override int GetHashCode() => Index * 397 ^ Version;

		public int CompareTo(Entity other) => Index != other.Index ? Index.CompareTo(other.Index) : Version.CompareTo(other.Version);

		public static bool operator ==(Entity left, Entity right) => left.Equals(right);

		public static bool operator !=(Entity left, Entity right) => !left.Equals(right);

		public override string ToString() => "Entity(" + Index + ":" + Version + ")";
	}
}
