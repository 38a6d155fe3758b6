// Stand-in for the attributes of Unity.Entities: DisableAutoCreation and UpdateInGroup steer the
// default world; InternalBufferCapacity has no behaviour (buffers live on the heap).
using System;

namespace Unity.Entities
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Assembly, Inherited = false)]
	public class DisableAutoCreationAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class UpdateInGroupAttribute : Attribute
	{
		public UpdateInGroupAttribute(Type groupType)
		{
			GroupType = groupType;
		}

		public Type GroupType { get; }

		/// <summary>Asks to be updated last in the group (no behaviour: groups keep the order of creation).</summary>
		public bool OrderLast { get; set; }
	}

	[AttributeUsage(AttributeTargets.Struct)]
	public sealed class InternalBufferCapacityAttribute : Attribute
	{
		public readonly int Capacity;

		public InternalBufferCapacityAttribute(int capacity)
		{
			Capacity = capacity;
		}
	}
}
