/*
 * Declares shapes only, with no method bodies: interfaces for per-entity keyed stores, value
 * matching, conversion and slot lookup, two flag enums, and structs that pair a Unity native
 * container with the Allocator it was made with. The container structs come in array, list and
 * async variants. Their nested generic structs hold the outer container as a field, so a converter
 * or keyed box carries its source by value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Google.Protobuf;
using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;

public class JobChain
{
	/// <summary>
	/// Each entry maps an incoming JobHandle to an outgoing one; readonly fixes the list reference,
	/// not its contents.
	/// </summary>
	private readonly List<Func<JobHandle, JobHandle>> steps;
}

public interface IMatcher<T>
{
	bool Matches(T value);
}

internal interface ISlotProvider<BaseClass>
{
	bool HasSlot(int index);

	TypeRegistry3<BaseClass> CreateBuffer();
}

public interface IEntityStore : IDisposable
{
	bool TryAdd(Entity entity, object key);

	bool TryRemove(Entity entity, object key);

	bool Contains(Entity entity);

	IEnumerable<object> GetValues(Entity entity);

	bool IsEmpty(Entity entity);
}

/// <summary>
/// With Inherited = false and AllowMultiple = false, a type carries at most one of these, and
/// derived types do not pick up their base's.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum, Inherited = false, AllowMultiple = false)]
public sealed class ConversionModeAttribute : Attribute
{
	/// <summary>
	/// Left unset, this field is 0, which matches no named ConversionOptions member, not even
	/// Default (1).
	/// </summary>
	public ConversionOptions Options;
}

public interface IConversionTarget
{
	Type TargetType
	{
		get;
	}

	Type[] TargetTypes
	{
		get;
	}
}

public interface IEntityStore2<TValue> : IDisposable
{
	void Set(Entity entity, object key, TValue value);

	bool Remove(Entity entity, object key);

	bool TryGetValue(Entity entity, out TValue value);
}

public static class NativeContainerBridge
{
	public struct ArrayContainer<TFrom> where TFrom : struct
	{
		public Allocator Allocator;

		public NativeArray<TFrom> Items;

		/// <summary>
		/// TTo appears only as a type parameter; the struct stores nothing but the source
		/// container.
		/// </summary>
		public struct ArrayConverter<TTo> where TTo : struct
		{
			public ArrayContainer<TFrom> Source;
		}
	}

	public struct AsyncArrayContainer<TFrom> where TFrom : struct
	{
		public Allocator Allocator;

		public NativeArrayAsync<TFrom> Items;

		public struct AsyncArrayConverter<TTo> where TTo : struct
		{
			public AsyncArrayContainer<TFrom> Source;
		}
	}

	public struct AsyncListContainer<TFrom> where TFrom : struct
	{
		public Allocator Allocator;

		public NativeListAsync<TFrom> Items;

		public struct AsyncListConverter<TTo> where TTo : struct
		{
			public AsyncListContainer<TFrom> Source;
		}
	}
}

[Flags]
public enum WorldFlags
{
	None = 0,
	Live = 1,
	/// <summary>
	/// Editor 3 is 1|2, Game 5 is 1|4 and Simulation 9 is 1|8, so HasFlag(Live) is true for all
	/// three, while Conversion and later members are single bits from 16 up.
	/// </summary>
	Editor = 3,
	Game = 5,
	Simulation = 9,
	Conversion = 16,
	Staging = 32,
	Shadow = 64,
	Loading = 128,
	Saving = 256
}

public interface IConverter<TFrom, TTo>
{
	TTo Convert(in TFrom value);
}

[Flags]
public enum ConversionOptions
{
	Default = 1,
	/// <summary>
	/// 48 is 16|32, so GameObjectConversion is the union of HybridGameObjectConversion and
	/// DotsRuntimeGameObjectConversion, and HasFlag on it is true for either.
	/// </summary>
	GameObjectConversion = 48,
	EntitySceneOptimizations = 4,
	ProcessAfterLoad = 8,
	HybridGameObjectConversion = 16,
	DotsRuntimeGameObjectConversion = 32
}

public static class NativeBoxInternals
{
	public struct InternalArrayBox<TFrom> where TFrom : struct
	{
		internal Allocator Allocator;

		internal NativeArray<TFrom> Items;

		/// <summary>
		/// TKey is limited to value types implementing IEquatable; the struct holds only the outer
		/// box, as Inner.
		/// </summary>
		public struct KeyedInternalArrayBox<TKey> where TKey : struct, IEquatable<TKey>
		{
			internal InternalArrayBox<TFrom> Inner;
		}
	}

	public struct InternalArrayAsyncBox<TFrom> where TFrom : struct
	{
		internal Allocator Allocator;

		internal NativeArrayAsync<TFrom> Items;

		public struct KeyedInternalArrayAsyncBox<TKey> where TKey : struct, IEquatable<TKey>
		{
			internal InternalArrayAsyncBox<TFrom> Inner;
		}
	}

	public struct InternalListAsyncBox<TFrom> where TFrom : struct
	{
		internal Allocator Allocator;

		internal NativeListAsync<TFrom> Items;

		public struct KeyedInternalListAsyncBox<TKey> where TKey : struct, IEquatable<TKey>
		{
			internal InternalListAsyncBox<TFrom> Inner;
		}
	}

	public struct InternalListBox<TFrom> where TFrom : struct
	{
		internal Allocator Allocator;

		internal NativeList<TFrom> Items;

		public struct KeyedInternalListBox<TKey> where TKey : struct, IEquatable<TKey>
		{
			internal InternalListBox<TFrom> Inner;
		}
	}
}

public static class NativeBoxes
{
	public struct NativeArrayBox<T> where T : struct
	{
		public Allocator Allocator;

		public NativeArray<T> Items;
	}

	public struct NativeListAsyncBox<T> where T : struct
	{
		public Allocator Allocator;

		public NativeListAsync<T> Items;
	}

	public struct NativeListBox<T> where T : struct
	{
		public Allocator Allocator;

		public NativeList<T> Items;
	}

	public struct NativeArrayAsyncBox<T> where T : struct
	{
		public Allocator Allocator;

		public NativeArrayAsync<T> Items;
	}
}

/// <summary>
/// Extending IComponentData makes implementing structs ECS components; Phase is both read and
/// written through this contract.
/// </summary>
public interface IPhaseComponent : IComponentData
{
	EntityKey Phase
	{
		get;
		set;
	}
}

public partial struct IndexedEnumerable<Protobuf> : IEnumerable<ValueTuple<int, Protobuf>>, IEnumerable, IDisposable where Protobuf : IMessage, new()
{
}
