/*
 * ECS component naming a target entity, with a running flag and a speed float.
 */
using Il2CppDummyDll;
using BelriTro.Components;
using Unity.Entities;
using Unity.Properties;

namespace BelriTro.Components
{
	[ComponentMarker]
	public struct LookAtData : IComponentData
	{
		public Entity target;

		public bool isRunning;

		public float speed;
	}
}
