/*
 * Entity component wrapping one PointOrder, which an implicit conversion lets callers assign
 * directly.
 */
using Unity.Entities;
using Unity.Collections;

namespace BelriTro.Components
{
	[ComponentMarker]
	public struct SplinePointOrderData : IComponentData
	{
		[KOCHDIKDLDL] public PointOrder order; // 0x0
	    // RVA: 0xA1BE90 Offset: 0xA1AC90 VA: 0x180A1BE90
	    public static implicit operator SplinePointOrderData(PointOrder value) { return new SplinePointOrderData { order = value }; }
	}
}
