// Stand-in for Unity.Entities.ComponentType: a type index and how a query accesses it.
using System;

namespace Unity.Entities
{
	public struct ComponentType : IEquatable<ComponentType>
	{
		public enum AccessMode
		{
			ReadWrite,
			ReadOnly,
			Subtractive
		}

		public int TypeIndex;
		public AccessMode AccessModeType;

		public ComponentType(Type type, AccessMode accessModeType = AccessMode.ReadWrite)
		{
			TypeIndex = TypeManager.GetTypeIndex(type);
			AccessModeType = accessModeType;
		}

		public static ComponentType ReadWrite<T>() => new ComponentType(typeof(T));

		public static ComponentType ReadOnly<T>() => new ComponentType(typeof(T), AccessMode.ReadOnly);

		public static ComponentType FromTypeIndex(int typeIndex) => new ComponentType { TypeIndex = typeIndex };

		public static implicit operator ComponentType(Type type) => new ComponentType(type);

		public bool IsBuffer => TypeManager.GetTypeInfo(TypeIndex).Category == TypeManager.TypeCategory.BufferData;

		public bool IsSharedComponent => TypeManager.GetTypeInfo(TypeIndex).Category == TypeManager.TypeCategory.ISharedComponentData;

		public bool IsManagedComponent => TypeManager.GetTypeInfo(TypeIndex).Category == TypeManager.TypeCategory.ManagedComponentData;

		public bool IsSystemStateComponent => TypeManager.GetTypeInfo(TypeIndex).IsSystemStateComponent;

		public bool IsZeroSized => TypeManager.GetTypeInfo(TypeIndex).IsZeroSized;

		public Type GetManagedType() => TypeManager.GetType(TypeIndex);

		public static bool operator ==(ComponentType lhs, ComponentType rhs) => lhs.TypeIndex == rhs.TypeIndex && lhs.AccessModeType == rhs.AccessModeType;

		public static bool operator !=(ComponentType lhs, ComponentType rhs) => !(lhs == rhs);

		public bool Equals(ComponentType other) => this == other;

		public override bool Equals(object obj) => obj is ComponentType other && this == other;

		public override int GetHashCode() => TypeIndex * 5813 + (int)AccessModeType;

		public override string ToString() => TypeIndex == 0 ? "None" : GetManagedType().Name + (AccessModeType == AccessMode.ReadOnly ? " [RO]" : AccessModeType == AccessMode.Subtractive ? " [Exclude]" : "");
	}
}
