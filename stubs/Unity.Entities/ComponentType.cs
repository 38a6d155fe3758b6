// Stand-in for Unity.Entities.ComponentType: names a component type by its System.Type.
using System;

namespace Unity.Entities
{
	public struct ComponentType : IEquatable<ComponentType>
	{
		public static ComponentType ReadWrite<T>() => new ComponentType { type = typeof(T) };

		public bool Equals(ComponentType other) => type == other.type;

		public override bool Equals(object obj) => obj is ComponentType other && Equals(other);

		public override int GetHashCode() => type == null ? 0 : type.GetHashCode();

		private Type type;
	}
}
