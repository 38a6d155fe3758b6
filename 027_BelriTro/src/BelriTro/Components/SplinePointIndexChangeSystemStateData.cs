/*
 * System-state buffer element pairing a spline point entity with an int index.
 */
using Unity.Entities;

namespace BelriTro.Components
{
	[SystemStateBuffer]
	internal struct SplinePointIndexChangeSystemStateData : ISystemStateBufferElementData
	{
		public Entity splinePoint;
		public int index;
	}
}
