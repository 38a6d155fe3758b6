/*
 * Serializable test component with one plain int and one NonSerialized int.
 */
using System;
using Unity.Entities;

namespace BelriTro.Components
{
	[Serializable]
	[ComponentMarker]
	public struct TestNonSerializedNativeData : IComponentData
	{
		public int serialized;
		[NonSerialized] public int nonSerialized;
	}
}
