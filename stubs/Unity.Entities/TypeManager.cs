// Stand-in for Unity.Entities.TypeManager: gives each component type an index on first use and keeps
// what the entity store needs of it (kind, size in a chunk, where its Entity fields lie).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Unity.Entities
{
	public static unsafe class TypeManager
	{
		public enum TypeCategory
		{
			ComponentData,
			BufferData,
			ISharedComponentData,
			EntityData,
			ManagedComponentData
		}

		public sealed class TypeInfo
		{
			public Type Type;
			public int TypeIndex;
			public int TypeSize;
			public int SizeInChunk;
			public int ElementSize;
			public TypeCategory Category;
			public bool IsSystemStateComponent;
			public bool IsZeroSized;
			/// <summary>Byte offsets of the Entity fields in a value (a buffer's element for buffers).</summary>
			public int[] EntityOffsets;
		}

		public const int EntityTypeIndex = 1;

		private static readonly List<TypeInfo> types = new List<TypeInfo> { null };

		private static readonly Dictionary<Type, int> indices = new Dictionary<Type, int>();

		static TypeManager()
		{
			GetTypeIndex(typeof(Entity));
		}

		public static int GetTypeIndex<T>() => GetTypeIndex(typeof(T));

		public static int GetTypeIndex(Type type)
		{
			lock (types)
			{
				if (!indices.TryGetValue(type, out int index))
				{
					// The index is just the list position in this stub, unlike Unity, whose type
					// indices also carry flag bits, such as buffer or shared, in their high bits.
					index = types.Count;
					types.Add(Describe(type, index));
					indices.Add(type, index);
				}
				return index;
			}
		}

		public static Type GetType(int typeIndex) => types[typeIndex].Type;

		public static TypeInfo GetTypeInfo(int typeIndex) => types[typeIndex];

		public static TypeInfo GetTypeInfo<T>() => types[GetTypeIndex<T>()];

		private static TypeInfo Describe(Type type, int index)
		{
			var info = new TypeInfo { Type = type, TypeIndex = index, EntityOffsets = Array.Empty<int>() };
			info.IsSystemStateComponent = typeof(ISystemStateComponentData).IsAssignableFrom(type) || typeof(ISystemStateBufferElementData).IsAssignableFrom(type);
			if (!type.IsValueType)
			{
				info.Category = TypeCategory.ManagedComponentData;
				info.TypeSize = info.SizeInChunk = sizeof(int);
				return info;
			}
			int size = (int)typeof(Unsafe).GetMethod(nameof(Unsafe.SizeOf)).MakeGenericMethod(type).Invoke(null, null);
			info.EntityOffsets = (int[])typeof(TypeManager).GetMethod(nameof(EntityOffsetsOf), BindingFlags.Static | BindingFlags.NonPublic).MakeGenericMethod(type).Invoke(null, null);
			if (type == typeof(Entity))
			{
				info.Category = TypeCategory.EntityData;
				info.TypeSize = info.SizeInChunk = size;
			}
			else if (typeof(IBufferElementData).IsAssignableFrom(type))
			{
				info.Category = TypeCategory.BufferData;
				info.ElementSize = size;
				// Only the header takes room in the chunk in this stub, unlike Unity, which also
				// reserves the buffer's internal capacity (InternalBufferCapacity elements) inside
				// the chunk.
				info.TypeSize = info.SizeInChunk = sizeof(BufferHeader);
			}
			else if (typeof(ISharedComponentData).IsAssignableFrom(type))
			{
				info.Category = TypeCategory.ISharedComponentData;
				info.TypeSize = size;
			}
			else
			{
				info.Category = TypeCategory.ComponentData;
				info.IsZeroSized = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Length == 0;
				info.TypeSize = info.SizeInChunk = info.IsZeroSized ? 0 : size;
			}
			return info;
		}

		/// <summary>Finds each Entity field of T by writing a marked Entity into it and looking for the mark.</summary>
		private static int[] EntityOffsetsOf<T>() where T : struct
		{
			var offsets = new List<int>();
			if (typeof(T) == typeof(Entity))
			{
				return new[] { 0, };
			}
			var mark = new Entity { Index = 0x5E17A1D0, Version = 0x0DDBA11 };
			foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(Entity)))
			{
				object box = default(T);
				field.SetValue(box, mark);
				T value = (T)box;
				byte* bytes = (byte*)Unsafe.AsPointer(ref value);
				for (int offset = 0; offset + sizeof(Entity) <= Unsafe.SizeOf<T>(); offset += sizeof(int))
				{
					if (*(Entity*)(bytes + offset) == mark)
					{
						offsets.Add(offset);
						break;
					}
				}
			}
			return offsets.ToArray();
		}
	}
}
