/*
 * Shared ECS component, so entities with equal prefabType values are stored together, sharing one
 * value per chunk.
 */
using System;
using Il2CppDummyDll;
using BelriTro.Components;
using Unity.Entities;
using Unity.Properties;

namespace BelriTro.Components
{
	[Serializable]
	[ComponentMarker]
	public struct RRObjectPrefabV2Data : ISharedComponentData
	{
		public ObjectPrefabType prefabType;
	}
}
