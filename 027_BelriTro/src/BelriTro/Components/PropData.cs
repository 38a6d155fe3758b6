/*
 * ECS component recording whether an entity's prop is None or Custom.
 */
using Il2CppDummyDll;
using BelriTro.Components;
using Unity.Entities;
using Unity.Properties;

namespace BelriTro.Components
{
	[ComponentMarker]
	public struct PropData : IComponentData
	{
		public PropType propType;
	}
}
