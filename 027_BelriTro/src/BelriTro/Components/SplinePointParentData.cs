/*
 * Entities component storing a spline entity reference for its entity.
 */
using Unity.Entities;

namespace BelriTro.Components
{
	[ComponentMarker]
	public struct SplinePointParentData : IComponentData
	{
		public Entity spline;
	}
}
