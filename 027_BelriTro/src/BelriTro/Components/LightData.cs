/*
 * ECS component holding a light's enabled flag together with intensity and range floats.
 */
using Il2CppDummyDll;
using BelriTro.Components;
using Unity.Entities;
using Unity.Properties;

namespace BelriTro.Components
{
	[ComponentMarker]
	public struct LightData : IComponentData
	{
		public bool enabled;

		public float intensity;

		public float range;
	}
}
