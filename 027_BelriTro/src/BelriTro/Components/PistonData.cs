/*
 * ECS component with running and direction flags, plus progress, min and max floats.
 */
using Il2CppDummyDll;
using BelriTro.Components;
using Unity.Entities;
using Unity.Properties;

namespace BelriTro.Components
{
	[ComponentMarker]
	public struct PistonData : IComponentData
	{
		public bool direction;

		public bool isRunning;

		public float progress;

		public float min;

		public float max;
	}
}
