/*
 * Serializable test component holding a single SerializableGuid field.
 */
using System;
using Unity.Entities;

namespace BelriTro.Components
{
	[Serializable]
	[ComponentMarker]
	public struct TestSerializableGuidData : IComponentData
	{
		public SerializableGuid myGuid;
	}
}
