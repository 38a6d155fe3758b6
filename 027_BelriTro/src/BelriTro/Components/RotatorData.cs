/*
 * Entities component holding a rotator's direction flag, running state and speed.
 */
using Unity.Entities;

namespace BelriTro.Components
{
	[ComponentMarker]
	public struct RotatorData : IComponentData
	{
		public bool direction;
		public bool isRunning;
		public float speed;
	}
}
